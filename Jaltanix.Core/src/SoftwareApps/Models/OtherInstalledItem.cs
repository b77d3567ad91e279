using Jaltanix.Core.Features.SoftwareApps.Enums;

namespace Jaltanix.Core.Features.SoftwareApps.Models;

/// <summary>
/// Converts machine-discovered <see cref="InstalledApp"/> records into install-queue
/// entries. Discovered entries use <see cref="InstalledApp.Key"/> as their id and
/// live in a single <see cref="GroupName"/> group.
/// </summary>
public static class OtherInstalledItem
{
    /// <summary>
    /// The group every discovered app belongs to.
    /// </summary>
    public const string GroupName = "Other Installed Apps";

    /// <summary>
    /// Store apps carry only their AppX package name; every other kind keeps registry, WinGet,
    /// store and Chocolatey ids. Detection prefers Chocolatey, then WinGet when either a WinGet or
    /// a store id is known, else Registry. A Chocolatey id is kept only when Chocolatey installed
    /// the app. A null publisher becomes an empty description.
    /// </summary>
    public static ItemDefinition Create(InstalledApp app) => app.Kind switch
    {
        InstalledAppKind.StoreApp => new ItemDefinition
        {
            Id = app.Key,
            Name = app.Name,
            Description = app.Publisher ?? string.Empty,
            GroupName = GroupName,
            AppxPackageName = new[] { app.PackageName },
            DetectedVia = DetectionSource.AppX,
            IsInstalled = true,
        },
        _ => new ItemDefinition
        {
            Id = app.Key,
            Name = app.Name,
            Description = app.Publisher ?? string.Empty,
            GroupName = GroupName,
            RegistrySubKeyName = app.RegistryKeyName,
            WinGetPackageId = app.WinGetId is null ? null : new[] { app.WinGetId },
            MsStoreId = app.MsStoreId,
            ChocoPackageId = app.InstalledByChocolatey ? app.ChocoId : null,
            DetectedVia = app.InstalledByChocolatey
                ? DetectionSource.Chocolatey
                : app.WinGetId != null || app.MsStoreId != null
                    ? DetectionSource.WinGet
                    : DetectionSource.Registry,
            IsInstalled = true,
        },
    };

    /// <summary>
    /// The prefixed package id of a discovered app (winget- or msstore-), or
    /// <c>null</c> when neither its WinGet id nor its store id is known.
    /// </summary>
    public static string? PackageId(InstalledApp app) =>
        app.WinGetId is { } wingetId ? "winget-" + wingetId
        : app.MsStoreId is { } storeId ? "msstore-" + storeId
        : null;
}
