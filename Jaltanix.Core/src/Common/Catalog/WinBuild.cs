namespace Jaltanix.Core.Features.Common.Catalog;

/// <summary>A Windows build and its update revision (UBR).</summary>
public readonly record struct WinBuild(int Build, int Ubr);
