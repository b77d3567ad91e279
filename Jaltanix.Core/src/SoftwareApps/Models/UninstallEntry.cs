namespace Jaltanix.Core.Features.SoftwareApps.Models;

/// <summary>One program under a registry Uninstall key; PerUser for HKEY_CURRENT_USER's.</summary>
public sealed record UninstallEntry(string KeyName, string DisplayName, bool PerUser)
{
    public string? Publisher { get; init; }
    public string? Version { get; init; }
    public DateTime? InstalledOn { get; init; }
    public long? SizeBytes { get; init; }
}
