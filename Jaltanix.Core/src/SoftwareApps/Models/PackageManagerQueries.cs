namespace Jaltanix.Core.Features.SoftwareApps.Models;

/// <summary>
/// One package row reported by winget: identity, installed version, source and available version.
/// </summary>
public sealed record WinGetInstalledPackage(
    string Id,
    string Name,
    string? Version,
    string? SourceName,
    string? AvailableVersion)
{
    /// <summary>Installer product codes the package is registered under.</summary>
    public IReadOnlyList<string> ProductCodes { get; init; } = Array.Empty<string>();

    /// <summary>
    /// Defaults to an empty array, never null, so callers can enumerate without a null check.
    /// </summary>
    public IReadOnlyList<string> PackageFamilyNames { get; init; } = Array.Empty<string>();
}

/// <summary>
/// One store (packaged) app, identified by its package family name.
/// </summary>
public sealed record StorePackage(
    string Name,
    string FamilyName,
    string DisplayName,
    string? Version)
{
    /// <summary>
    /// Null when the store query returned no publisher.
    /// </summary>
    public string? Publisher { get; init; }
    public DateTime? InstalledOn { get; init; }
    /// <summary>
    /// Framework, resource and system flags are separate; a package may set several at once.
    /// </summary>
    public bool IsFramework { get; init; }
    public bool IsResource { get; init; }
    public bool IsSystem { get; init; }
}
