namespace Jaltanix.Core.Features.Common.Catalog;

/// <summary>An option read from the system (a power plan, a picture) rather than fixed in the catalog.</summary>
public sealed record DynamicOption(string Label, string Key);
