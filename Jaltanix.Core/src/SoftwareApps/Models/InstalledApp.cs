namespace Jaltanix.Core.Features.SoftwareApps.Models;

/// <summary>
/// One installed application, optionally matched to the app catalog.
/// </summary>
public sealed record InstalledApp(string Key, string Name, InstalledAppKind Kind)
{
    public string? Publisher { get; init; }

    public string? Version { get; init; }

    /// <summary>
    /// Null when the install date could not be read; do not treat null as the oldest date.
    /// </summary>
    public DateTime? InstalledOn { get; init; }
    /// <summary>
    /// Null means unknown size, not zero bytes.
    /// </summary>
    public long? SizeBytes { get; init; }

    public string? WinGetId { get; init; }

    public string? MsStoreId { get; init; }
    public string? ChocoId { get; init; }

    /// <summary>
    /// Set independently of ChocoId; an app can have a Chocolatey id without having been installed
    /// through it.
    /// </summary>
    public bool InstalledByChocolatey { get; init; }

    /// <summary>The Uninstall registry key name this app was discovered under, if any.</summary>
    public string? RegistryKeyName { get; init; }

    /// <summary>Package name of a store app, where available.</summary>
    public string? PackageName { get; init; }

    /// <summary>Newest version offered by an update channel, when known.</summary>
    public string? AvailableVersion { get; init; }

    /// <summary>Which channel(s) offer that update.</summary>
    public PackageSources UpdateVia { get; init; }

    /// <summary>
    /// True when at least one update channel is set, even if AvailableVersion is null, so check
    /// that before showing a version.
    /// </summary>
    public bool HasUpdate => UpdateVia != PackageSources.None;

    /// <summary>The matched catalog row's identifier.</summary>
    public string? CatalogId { get; init; }
}

public enum InstalledAppKind
{
    Managed,

    StoreApp,

    PreinstalledApp,

    OptionalFeature,

    /// <summary>A program from the registry's Uninstall list.</summary>
    Program
}
