namespace Jaltanix.Core.Features.Common.Models;

/// <summary>A Jaltanix version, and whether it is newer than the running one.</summary>
public sealed record VersionInfo
{
    public string Version { get; init; } = string.Empty;
    public bool IsUpdateAvailable { get; init; }
}
