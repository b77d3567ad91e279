namespace Jaltanix.Core.Features.SoftwareApps.Models;

/// <summary>
/// The result of one presence scan for the app list.
/// </summary>
/// <param name="Apps">Every application found by the scan.</param>
/// <param name="UpdatesKnown">Whether update data was obtained during this scan.</param>
/// <param name="Status">Per-app flag, keyed by app key.</param>
public sealed record InstalledAppsScan(
    IReadOnlyList<InstalledApp> Apps,
    bool UpdatesKnown,
    IReadOnlyDictionary<string, bool> Status);
