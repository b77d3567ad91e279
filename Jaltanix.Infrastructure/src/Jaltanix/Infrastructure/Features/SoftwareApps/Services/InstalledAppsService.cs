using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.Infrastructure.Features.SoftwareApps.Services.WinGet.Utilities;
using PackageManager = global::Windows.Management.Deployment.PackageManager;

namespace Jaltanix.Infrastructure.Features.SoftwareApps.Services;

/// <summary>
/// What is installed: the programs under the registry's Uninstall keys, the signed-in user's AppX
/// packages, winget's and Chocolatey's lists, and the installed capabilities and features, merged
/// by <see cref="InstalledAppsBuilder"/>, with the updates the Store's catalog offers for the Store
/// apps the catalog knows. The lists are kept for a few minutes, and both app lists share one read.
/// A winget update shows its output in the running task; the tray process, which has none, runs
/// only the scan.
/// </summary>
internal sealed class InstalledAppsService(
    IWindowsRegistryService registry,
    IDismComponentReader components,
    IProcessExecutor processes,
    StoreCatalogReader storeCatalog,
    ILocalizationService localization,
    ILogService logService,
    ITaskProgressService? taskProgress = null) : IInstalledAppsService
{
    private static readonly TimeSpan Fresh = TimeSpan.FromMinutes(5);

    private const string UninstallPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
    private static readonly string[] MachineUninstallKeys =
        [@"HKEY_LOCAL_MACHINE\" + UninstallPath, @"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall"];
    private const string UserUninstallKey = @"HKEY_CURRENT_USER\" + UninstallPath;

    private sealed record Lists(
        IReadOnlyList<UninstallEntry> Programs,
        IReadOnlyList<StorePackage> Packages,
        IReadOnlyList<WinGetInstalledPackage>? WinGet,
        IReadOnlySet<string> Choco,
        IReadOnlyDictionary<string, string> ChocoOutdated,
        DateTime ReadUtc);

    private Lists? _lists;

    // The read in flight, which a second caller joins instead of running winget again.
    private Task<Lists>? _reading;
    private readonly Lock _gate = new();

    public async Task<InstalledAppsScan> GetInstalledAppsAsync(
        IReadOnlyList<ItemDefinition> definitions, StatusRules rules, CancellationToken cancellationToken = default)
    {
        var lists = _lists is { } cached && DateTime.UtcNow - cached.ReadUtc < Fresh
            ? cached
            : await ReadSharedAsync().WaitAsync(cancellationToken).ConfigureAwait(false);

        var storeUpdates = await storeCatalog.ReadUpdatesAsync(InstalledAppsBuilder.StoreCatalogApps(lists.Packages, definitions),
            lists.Packages, cancellationToken).ConfigureAwait(false);
        var apps = InstalledAppsBuilder.Build(lists.Programs, lists.Packages, lists.WinGet ?? [], lists.Choco,
            lists.ChocoOutdated, definitions, storeUpdates);

        var featureNames = definitions.Select(d => d.OptionalFeatureName).OfType<string>().ToList();
        var installed = await components.ReadInstalledAsync(definitions.Any(d => d.CapabilityName is not null),
            featureNames, cancellationToken).ConfigureAwait(false);
        // A DISM capability name carries its version after "~"; the catalog names it without.
        var capabilities = installed.Capabilities?.Select(name => name.Split('~')[0])
            .ToHashSet(StringComparer.OrdinalIgnoreCase) ?? [];

        var matched = apps.Select(app => app.CatalogId).OfType<string>().ToHashSet(StringComparer.OrdinalIgnoreCase);
        var status = definitions.DistinctBy(d => d.Id).ToDictionary(d => d.Id, d =>
            matched.Contains(d.Id)
            || (d.CapabilityName is { } capability && capabilities.Contains(capability))
            || (d.OptionalFeatureName is { } feature && installed.Features?.Contains(feature) == true));

        return new InstalledAppsScan(apps, lists.WinGet is not null, status);
    }

    /// <summary>
    /// Drops the kept lists. A read in flight is still joined: the two app lists refresh together,
    /// each invalidating first, and share that one read.
    /// </summary>
    public void Invalidate() => _lists = null;

    private Task<Lists> ReadSharedAsync()
    {
        lock (_gate)
            return _reading is { IsCompleted: false } running ? running : _reading = ReadAndKeepAsync();
    }

    // Shared by its callers, so none of their cancellations stops it.
    private async Task<Lists> ReadAndKeepAsync() => _lists = await ReadListsAsync(CancellationToken.None).ConfigureAwait(false);

    public async Task<OperationResult<bool>> UpdateAsync(InstalledApp app, CancellationToken cancellationToken = default)
    {
        // The builder names one source: Chocolatey, winget, or the Store through winget.
        (string Program, string Arguments)? command = app.UpdateVia switch
        {
            PackageSources.Choco when app.ChocoId is { } id => ("choco", $"upgrade {id} -y -r"),
            PackageSources.WinGet when app.WinGetId is { } id => ("winget", WinGetUpgrade(id, "winget")),
            PackageSources.Store when app.MsStoreId is { } id => ("winget", WinGetUpgrade(id, "msstore")),
            _ => null,
        };
        if (command is not { } run)
            return OperationResult<bool>.Failed($"{app.Name} has no update source");

        try
        {
            int exitCode;
            bool done;
            if (run.Program == "winget")
            {
                var stream = new WinGetOutputStream(WinGetOperation.Upgrade, app.Name, taskProgress!, localization, logService);
                var result = await WinGetCliRunner.RunAsync(processes, stream, run.Arguments, cancellationToken).ConfigureAwait(false);
                (exitCode, done) = (result.ExitCode, WinGetCliRunner.Succeeded(result, stream));
            }
            else
            {
                exitCode = (await processes.ExecuteAsync(run.Program, run.Arguments, cancellationToken).ConfigureAwait(false)).ExitCode;
                done = exitCode == 0;
            }
            Invalidate();
            return done
                ? OperationResult<bool>.Succeeded(true)
                : OperationResult<bool>.Failed($"{run.Program} exited with {exitCode}");
        }
        catch (Win32Exception exception)
        {
            return OperationResult<bool>.Failed(exception.Message, exception);
        }
    }

    public Task<InstalledApp[]> FindOpenAppsAsync(IReadOnlyList<InstalledApp> apps, CancellationToken cancellationToken = default) =>
        Task.Run(() => apps.Where(app => ProcessesOf(app).Any()).ToArray(), cancellationToken);

    /// <summary>Asks each window to close, and ends what is still running five seconds later.</summary>
    public async Task CloseAsync(IReadOnlyList<InstalledApp> apps, CancellationToken cancellationToken = default)
    {
        foreach (var process in apps.SelectMany(ProcessesOf))
        {
            using (process)
            {
                try
                {
                    if (process.CloseMainWindow())
                        await process.WaitForExitAsync(cancellationToken).WaitAsync(TimeSpan.FromSeconds(5), cancellationToken).ConfigureAwait(false);
                }
                catch (TimeoutException)
                {
                }
                try
                {
                    if (!process.HasExited)
                        process.Kill(entireProcessTree: true);
                }
                catch (Exception exception) when (exception is Win32Exception or InvalidOperationException)
                {
                    logService.LogWarning($"Could not close {process.ProcessName}: {exception.Message}");
                }
            }
        }
    }

    private static string WinGetUpgrade(string id, string source) =>
        $"upgrade --id \"{id}\" --exact --source {source} --silent --accept-package-agreements --accept-source-agreements --disable-interactivity";

    private async Task<Lists> ReadListsAsync(CancellationToken cancellationToken)
    {
        var winGet = await RunAsync("winget", "list --accept-source-agreements --disable-interactivity", cancellationToken).ConfigureAwait(false);
        var choco = await RunAsync("choco", "list -r", cancellationToken).ConfigureAwait(false);
        var outdated = choco is null ? null : await RunAsync("choco", "outdated -r", cancellationToken).ConfigureAwait(false);
        var programs = ReadPrograms();
        var packages = ReadPackages();
        return new Lists(
            programs,
            packages,
            winGet is null ? null : InstalledAppLists.ParseWinGetList(winGet, programs, packages),
            InstalledAppLists.ParseChoco(choco).Keys.ToHashSet(StringComparer.OrdinalIgnoreCase),
            InstalledAppLists.ParseChoco(outdated, column: 2),
            DateTime.UtcNow);
    }

    /// <summary>The output, or null when the tool is not installed or failed.</summary>
    private async Task<string?> RunAsync(string program, string arguments, CancellationToken cancellationToken)
    {
        try
        {
            var result = await processes.ExecuteAsync(program, arguments, cancellationToken).ConfigureAwait(false);
            return result.ExitCode == 0 ? result.StandardOutput : null;
        }
        catch (Win32Exception)
        {
            return null;
        }
    }

    /// <summary>Programs that show in Windows' own list: named, not system components, not updates of another.</summary>
    private List<UninstallEntry> ReadPrograms() =>
        [.. MachineUninstallKeys.Select(key => (Key: key, PerUser: false)).Append((Key: UserUninstallKey, PerUser: true))
            .SelectMany(root => registry.GetSubKeyNames(root.Key).Select(name => (Path: root.Key + @"\" + name, Name: name, root.PerUser)))
            .Where(key => registry.GetValue(key.Path, "DisplayName") is string { Length: > 0 }
                && registry.GetValue(key.Path, "SystemComponent") is not 1
                && registry.GetValue(key.Path, "ParentKeyName") is null)
            .Select(key => new UninstallEntry(key.Name, (string)registry.GetValue(key.Path, "DisplayName")!, key.PerUser)
            {
                Publisher = registry.GetValue(key.Path, "Publisher") as string,
                Version = registry.GetValue(key.Path, "DisplayVersion") as string,
                InstalledOn = DateTime.TryParseExact(registry.GetValue(key.Path, "InstallDate") as string, "yyyyMMdd",
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? date : null,
                // EstimatedSize is in KB.
                SizeBytes = registry.GetValue(key.Path, "EstimatedSize") is int size ? size * 1024L : null,
            })];

    private List<StorePackage> ReadPackages()
    {
        var packages = new List<StorePackage>();
        foreach (var package in new PackageManager().FindPackagesForUser(string.Empty))
        {
            try
            {
                var version = package.Id.Version;
                packages.Add(new StorePackage(package.Id.Name, package.Id.FamilyName, package.DisplayName,
                    $"{version.Major}.{version.Minor}.{version.Build}.{version.Revision}")
                {
                    Publisher = package.PublisherDisplayName,
                    InstalledOn = package.InstalledDate.UtcDateTime,
                    IsFramework = package.IsFramework,
                    IsResource = package.IsResourcePackage,
                    IsSystem = package.SignatureKind == global::Windows.ApplicationModel.PackageSignatureKind.System,
                });
            }
            catch (Exception exception) when (exception is IOException or UnauthorizedAccessException or System.Runtime.InteropServices.COMException)
            {
                // A package being installed or removed right now cannot be read; it is left out.
                logService.LogDebug($"Skipping package {package.Id.FullName}: {exception.Message}");
            }
        }
        return packages;
    }

    /// <summary>
    /// The running processes whose program lies in the app's folder: the package's folder for a
    /// Store app, the InstallLocation of its Uninstall key for a program.
    /// </summary>
    private IEnumerable<Process> ProcessesOf(InstalledApp app)
    {
        var folder = FolderOf(app);
        if (string.IsNullOrEmpty(folder))
            return [];
        folder = Path.TrimEndingDirectorySeparator(folder) + Path.DirectorySeparatorChar;
        return Process.GetProcesses().Where(process =>
        {
            try
            {
                if (process.MainModule?.FileName.StartsWith(folder, StringComparison.OrdinalIgnoreCase) == true)
                    return true;
            }
            catch (Exception exception) when (exception is Win32Exception or InvalidOperationException)
            {
                // Processes of other accounts and the system cannot be read; none of them is the app.
            }
            process.Dispose();
            return false;
        }).ToList();
    }

    private string? FolderOf(InstalledApp app)
    {
        if (app.Kind == InstalledAppKind.StoreApp)
        {
            var family = app.Key[InstalledAppsBuilder.StoreKeyPrefix.Length..];
            return new PackageManager().FindPackagesForUser(string.Empty, family).FirstOrDefault()?.InstalledLocation.Path;
        }
        if (app.RegistryKeyName is not { } keyName)
            return null;
        var keys = app.Key.StartsWith(InstalledAppsBuilder.ProgramKeyPrefix + "user:", StringComparison.Ordinal)
            ? [UserUninstallKey]
            : MachineUninstallKeys;
        return keys.Select(key => registry.GetValue(key + @"\" + keyName, "InstallLocation") as string)
            .FirstOrDefault(path => !string.IsNullOrWhiteSpace(path))?.Trim('"');
    }
}
