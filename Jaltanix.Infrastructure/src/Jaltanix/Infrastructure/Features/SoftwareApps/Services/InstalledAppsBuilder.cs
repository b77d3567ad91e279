using System.Text.Json;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.Core.Features.SoftwareApps.Utilities;
using PackageSources = Jaltanix.Core.Features.SoftwareApps.Models.PackageSources;

namespace Jaltanix.Infrastructure.Features.SoftwareApps.Services;

// Pure merge step of the installed-apps scan. It combines the registry uninstall
// database, AppX packages, winget and Chocolatey into one list. Each entry carries
// its package ids and the source that offers an update, if any. Versions are
// compared with PackageVersion.
internal static class InstalledAppsBuilder
{
    /// <summary>
    /// Program keys look like "reg:machine:{key}" or "reg:user:{key}", so the same key name under
    /// both hives yields two ids.
    /// </summary>
    internal const string ProgramKeyPrefix = "reg:";
    internal const string StoreKeyPrefix = "appx:";

    internal static List<InstalledApp> Build(
        IReadOnlyList<UninstallEntry> programs,
        IReadOnlyList<StorePackage> storePackages,
        IReadOnlyList<WinGetInstalledPackage> winGetPackages,
        IReadOnlySet<string> chocoInstalled,
        IReadOnlyDictionary<string, string> chocoOutdated,
        IReadOnlyList<ItemDefinition> catalog,
        IReadOnlyDictionary<string, StoreCatalogUpdate> storeUpdates,
        Action<string>? traceStoreApp = null)
    {
        // winget packages are indexed by product code and package family name. The
        // lookups are case-insensitive.
        var winGetByProductCode = new Dictionary<string, WinGetInstalledPackage>(StringComparer.OrdinalIgnoreCase);
        var winGetByFamilyName = new Dictionary<string, WinGetInstalledPackage>(StringComparer.OrdinalIgnoreCase);
        // TryAdd keeps the first package when two share a product code or family name.
        foreach (var package in winGetPackages)
        {
            foreach (var productCode in package.ProductCodes)
                winGetByProductCode.TryAdd(productCode, package);

            foreach (var familyName in package.PackageFamilyNames)
                winGetByFamilyName.TryAdd(familyName, package);
        }

        var apps = new List<InstalledApp>();

        foreach (var entry in programs)
        {
            // The registry key name doubles as the winget product code.
            var winGet = winGetByProductCode.GetValueOrDefault(entry.KeyName);
            var definition = catalog.FirstOrDefault(d => MatchesProgram(d, entry, winGet));

            apps.Add(WithSources(new InstalledApp($"{ProgramKeyPrefix}{(entry.PerUser ? "user" : "machine")}:{entry.KeyName}", entry.DisplayName, InstalledAppKind.Program)
            {
                Publisher = entry.Publisher,
                Version = entry.Version,
                InstalledOn = entry.InstalledOn,
                SizeBytes = entry.SizeBytes,
                RegistryKeyName = entry.KeyName
            }, winGet, definition, chocoInstalled, chocoOutdated, null, null));
        }

        // A Store package is skipped when a program with the same name is already
        // listed. A package name that was already seen is skipped as well.
        var programNames = new HashSet<string>(programs.Select(p => p.DisplayName), StringComparer.OrdinalIgnoreCase);
        var seenPackages = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        foreach (var package in storePackages)
        {
            if (package.IsFramework || package.IsResource || package.IsSystem)
                continue;

            // The first Store package for each package name is the one kept.
            if (programNames.Contains(package.DisplayName) || !seenPackages.Add(package.Name))
                continue;

            var winGet = winGetByFamilyName.GetValueOrDefault(package.FamilyName);
            var definition = FindDefinition(package, catalog);

            apps.Add(WithSources(new InstalledApp($"{StoreKeyPrefix}{package.FamilyName}", package.DisplayName, InstalledAppKind.StoreApp)
            {
                Publisher = package.Publisher,
                Version = package.Version,
                InstalledOn = package.InstalledOn,
                PackageName = package.Name
            }, winGet, definition, chocoInstalled, chocoOutdated, storeUpdates.GetValueOrDefault(package.FamilyName), traceStoreApp));
        }

        // The final order is by display name, culture-aware and case-insensitive, whatever the
        // input order was.
        return apps.OrderBy(a => a.Name, StringComparer.CurrentCultureIgnoreCase).ToList();
    }

    // Lists the installed Store packages that a catalog entry with a Store ID owns.
    // The result has one item per package family name.
    internal static List<StoreCatalogApp> StoreCatalogApps(
        IReadOnlyList<StorePackage> storePackages,
        IReadOnlyList<ItemDefinition> catalog)
    {
        // Frameworks, resources and system packages are excluded, as in Build. The first package
        // for each family name wins.
        return storePackages
            .Where(p => !p.IsFramework && !p.IsResource && !p.IsSystem)
            .Select(p => (p.FamilyName, MsStoreId: FindDefinition(p, catalog)?.MsStoreId))
            .Where(x => x.MsStoreId != null)
            .DistinctBy(x => x.FamilyName, StringComparer.OrdinalIgnoreCase)
            .Select(x => new StoreCatalogApp(x.MsStoreId!, x.FamilyName))
            .ToList();
    }

    private static ItemDefinition? FindDefinition(StorePackage package, IReadOnlyList<ItemDefinition> catalog)
    {
        // The first catalog entry whose AppX names include the package wins.
        return catalog.FirstOrDefault(d => d.AppxPackageName is { } names
            && names.Contains(package.Name, StringComparer.OrdinalIgnoreCase));
    }

    private static bool MatchesProgram(ItemDefinition definition, UninstallEntry entry, WinGetInstalledPackage? winGet)
    {
        // A winget package belongs to a catalog entry when the entry lists its winget id.
        if (winGet?.SourceName != null
            && definition.WinGetPackageId?.Contains(winGet.Id, StringComparer.OrdinalIgnoreCase) == true)
            return true;

        return InstalledStatus.MatchesUninstallEntry(definition, entry);
    }

    // Chocolatey is checked first. winget also lists apps that Chocolatey installed,
    // and a winget update for those would fail.
    private static InstalledApp WithSources(InstalledApp app, WinGetInstalledPackage? winGet,
        ItemDefinition? definition, IReadOnlySet<string> chocoInstalled,
        IReadOnlyDictionary<string, string> chocoOutdated,
        StoreCatalogUpdate? storeUpdate, Action<string>? trace)
    {
        // The winget or Store id comes from winget only when winget reports that source. Otherwise
        // it falls back to the catalog, where the first winget id is used.
        string? winGetId = winGet?.SourceName == "winget" ? winGet.Id : definition?.WinGetPackageId?.FirstOrDefault();
        string? msStoreId = winGet?.SourceName == "msstore" ? winGet.Id : definition?.MsStoreId;
        string? chocoId = definition?.ChocoPackageId;

        var installedByChoco = chocoId != null && chocoInstalled.Contains(chocoId);

        // The installed version of a Store app is winget's figure. The AppX
        // registration version is used when winget has no version or when the AppX
        // version is newer. For programs, only winget's figure is used.
        var installedVersion = app.Kind == InstalledAppKind.StoreApp
            && (winGet?.Version == null || PackageVersion.Compare(app.Version, winGet.Version) > 0)
            ? app.Version
            : winGet?.Version;

        // An app installed through Chocolatey never gets a winget update.
        var winGetUpdateAvailable = !installedByChoco
            && winGet?.AvailableVersion is { } availableVersion
            && PackageVersion.IsUpdate(availableVersion, installedVersion);

        // A Store catalogue update counts unless winget manages the app from its own
        // source. In that case it counts only when the installed and available
        // versions have the same leading number.
        var storeBundleUpdateAvailable = storeUpdate != null
            && (winGet?.SourceName != "winget"
                || LeadingNumber(storeUpdate.InstalledVersion) == LeadingNumber(storeUpdate.AvailableVersion));

        string? updateVersion;
        string? updateCurrentVersion;
        PackageSources updateVia;
        // Precedence is Chocolatey, then winget, then winget's msstore source, then the Store
        // bundle, else none. chocoId is non-null here because installedByChoco requires it.
        if (installedByChoco && chocoOutdated.TryGetValue(chocoId!, out var choco))
        {
            updateVersion = choco;
            // The current version shown for a Chocolatey update is the registry or AppX version.
            updateCurrentVersion = app.Version;
            updateVia = PackageSources.Choco;
        }
        else if (winGetUpdateAvailable && winGet!.SourceName == "winget")
        {
            updateVersion = winGet.AvailableVersion;
            updateCurrentVersion = installedVersion ?? app.Version;
            updateVia = PackageSources.WinGet;
        }
        else if (winGetUpdateAvailable && winGet!.SourceName == "msstore")
        {
            updateVersion = winGet.AvailableVersion;
            updateCurrentVersion = installedVersion ?? app.Version;
            updateVia = PackageSources.Store;
        }
        else if (!installedByChoco && storeBundleUpdateAvailable && msStoreId != null)
        {
            updateVersion = storeUpdate!.AvailableVersion;
            updateCurrentVersion = storeUpdate.InstalledVersion;
            updateVia = PackageSources.Store;
        }
        else
        {
            updateCurrentVersion = app.Version;
            updateVersion = null;
            updateVia = PackageSources.None;
        }

        // Tracing runs only when winget or the Store reports an available version.
        if (winGet?.AvailableVersion != null || storeUpdate != null)
            trace?.Invoke($"{app.Name}: AppX {app.Version}, winget {winGet?.Id ?? "none"} ({winGet?.SourceName ?? "no source"}) {winGet?.Version ?? "?"} -> {winGet?.AvailableVersion ?? "none"}, Store bundle {storeUpdate?.InstalledVersion ?? "?"} -> {storeUpdate?.AvailableVersion ?? "none"}, update via {updateVia} {updateVersion ?? ""}".TrimEnd());

        // Version is replaced with the version the chosen update source compares against. On the
        // Store bundle path this is the bundle's installed version.
        return app with
        {
            Version = updateCurrentVersion,
            WinGetId = winGetId,
            MsStoreId = msStoreId,
            ChocoId = chocoId,
            InstalledByChocolatey = installedByChoco,
            UpdateVia = updateVia,
            AvailableVersion = updateVersion,
            CatalogId = definition?.Id
        };
    }

    /// <summary>
    /// "12.0.3" gives "12", and a version without a dot is returned whole. The comparison is
    /// textual, so "012" and "12" differ.
    /// </summary>
    private static string LeadingNumber(string version) => version.Split('.')[0];
}
