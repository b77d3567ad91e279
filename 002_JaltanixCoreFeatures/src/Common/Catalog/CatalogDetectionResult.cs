namespace Jaltanix.Core.Features.Common.Catalog;

/// <summary>What detecting one setting on this machine found.</summary>
public sealed record CatalogDetectionResult;
