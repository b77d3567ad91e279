/*
 * Finds installers staged under a fixed unattend apps folder, runs each one according to its
 * WinGet manifest, and later removes the portable apps installed this way. InstallAsync locates
 * the installer, and RunAsync picks one route: a portable copy or extract with symlinks, a PATH
 * entry and an uninstall registry entry; a package deployment; a command line from the manifest;
 * or the direct download service. After a successful run the staged folder is deleted unless a
 * registry flag keeps it. UninstallPortableAsync looks for marked uninstall entries in both scopes
 * and uses the values InstallPortableAsync wrote to undo links, files, the PATH entry and the key.
 */
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.Infrastructure.Features.Autounattend.Helpers;
using Jaltanix.Infrastructure.Features.Common.Utilities;
using Jaltanix.Infrastructure.Features.SoftwareApps.Services.WinGet.Utilities;

namespace Jaltanix.Infrastructure.Features.SoftwareApps.Services;

/// <summary>
/// Installs the app installers staged in the unattend apps folder, and removes the
/// portable apps it installed that way.
/// </summary>
internal sealed class StagedAppInstaller(
    IFileSystemService files,
    IWindowsRegistryService registry,
    IProcessExecutor processExecutor,
    IDirectDownloadService directDownloads,
    IWindowsUIManagementService windowsUI,
    ILogService log,
    ILocalizationService localization,
    IInstallOptionsService installOptions,
    IInteractiveUserService interactiveUser) : IStagedAppInstaller
{
    /// <summary>
    /// Used as the suffix of each portable package directory name and stored as the
    /// WinGetSourceIdentifier value.
    /// </summary>
    private const string WinGetSource = "Microsoft.Winget.Source_8wekyb3d8bbwe";
    private const string MachineEnvironmentKey = "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Session Manager\\Environment";
    private const string UserEnvironmentKey = "HKEY_CURRENT_USER\\Environment";
    private const string MachineUninstallKey = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
    private const string UserUninstallKey = "HKEY_CURRENT_USER\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
    /// <summary>
    /// A DWORD 1 under this name marks an uninstall entry as written here; UninstallPortableAsync
    /// ignores entries without it.
    /// </summary>
    private const string PortableMarker = "JaltanixStagedPortable";
    /// <summary>
    /// Holds the created link paths joined with '|', which RemovePortable splits again.
    /// </summary>
    private const string LinksValue = "JaltanixLinks";
    /// <summary>
    /// Written only when this install added the PATH entry, so uninstall never removes an entry
    /// that was already on the PATH.
    /// </summary>
    private const string PathEntryValue = "JaltanixPathEntry";
    /// <summary>
    /// Catalog apps are staged as AppsFolder\&lt;app id&gt;\&lt;architecture&gt;; see
    /// FolderToRemove for how that layout decides what is deleted.
    /// </summary>
    private const string AppsFolder = "C:\\ProgramData\\Jaltanix\\Unattend\\Apps";
    private const string CustomAppsFolder = "C:\\ProgramData\\Jaltanix\\Unattend\\Apps\\Custom";
    private const string ZipInstallerType = "zip";
    private const string PathValueName = "Path";

    public StagedInstaller? Find(ItemDefinition app)
    {
        // The folder counts as staged only when WinGetManifest.InstallerIn finds an installer in
        // it; otherwise null is returned.
        string folder = files.CombinePath(AppsFolder, app.Id, ArchitectureHelper.GetCurrentArchitecture());
        return WinGetManifest.InstallerIn(files, folder) is not null
            ? new StagedInstaller(app.Name, folder, app.Id)
            : null;
    }

    /// <summary>
    /// Each immediate subfolder with an installer becomes one entry named after the subfolder;
    /// AppId is null, so ScopeFor falls back to the default install options. A missing folder gives
    /// an empty list.
    /// </summary>
    public IReadOnlyList<StagedInstaller> FindAll(string folder)
    {
        if (!files.DirectoryExists(folder))
            return [];

        return [.. files.GetDirectories(folder)
            .Where(subfolder => WinGetManifest.InstallerIn(files, subfolder) is not null)
            .Select(subfolder => new StagedInstaller(files.GetFileName(subfolder), subfolder, null))];
    }

    public async Task<bool> InstallAsync(StagedInstaller installer, IProgress<TaskProgressDetail>? progress = null, CancellationToken cancellationToken = default)
    {
        try
        {
            // The installer is looked up again here, so a folder emptied since Find or FindAll
            // returns false instead of throwing.
            string? installerFile = WinGetManifest.InstallerIn(files, installer.Folder);
            if (installerFile is null)
                return false;

            progress?.Report(new TaskProgressDetail
            {
                StatusText = localization.GetString("Progress_Installing", installer.Name),
                IsActive = true,
                IsIndeterminate = true,
            });
            // A false result from RunAsync returns before the delete below, leaving the staged
            // folder in place.
            if (!await RunAsync(installer, installerFile, progress, cancellationToken).ConfigureAwait(false))
                return false;

            // Only an int value of exactly 1 keeps the installer; a missing value, another number
            // or another type lets the folder be deleted.
            if (registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Jaltanix", "KeepStagedInstallers") is int flag
                && flag == 1)
                return true;

            await DeleteAsync(installer, cancellationToken).ConfigureAwait(false);

            return true;
        }
        catch (OperationCanceledException)
        {
            // Cancellation propagates to the caller instead of being reported as a failed install.
            throw;
        }
        catch (Exception ex)
        {
            // Any other failure, including one thrown by the package deployment or a process run,
            // is logged and reported as false.
            log.LogError($"Staged install of {installer.Name} failed: {ex.Message}");
            return false;
        }
    }

    /// <summary>Removes the installer's folder, retrying while it is still in use.</summary>
    private async Task DeleteAsync(StagedInstaller installer, CancellationToken cancellationToken)
    {
        string folder = FolderToRemove(installer.Folder);
        // With four delays there are at most five attempts, waiting 500, 1000, 2000 and 4000 ms,
        // or 7.5 s in total. On the fifth failure the filter no longer matches (4 < 4 is false),
        // so the second catch logs a warning and the install still counts as successful. A
        // cancellation during a delay propagates out of this method.
        for (int attempt = 0; ; attempt++)
        {
            try
            {
                files.DeleteDirectory(folder, recursive: true);
                break;
            }
            catch (Exception ex) when ((ex is IOException or UnauthorizedAccessException) && attempt < DeleteRetryDelaysMs.Length)
            {
                await Task.Delay(DeleteRetryDelaysMs[attempt], cancellationToken).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                log.LogWarning($"Installed {installer.Name} but could not delete {folder}: {ex.Message}");
                break;
            }
        }
    }

    /// <remarks>An installer in an app's architecture folder takes the whole app folder with it;
    /// custom apps keep their own folder.</remarks>
    private string FolderToRemove(string folder)
    {
        // Example: AppsFolder\<id>\x64 has group AppsFolder\<id>, whose parent is AppsFolder, so
        // the whole <id> folder goes. For CustomAppsFolder\Tool the group is CustomAppsFolder
        // itself, which is excluded, so only Tool goes. A folder elsewhere is removed on its own.
        // The comparison ignores case but expects paths built in the same form.
        string? group = files.GetDirectoryName(folder);
        return group is not null
            && string.Equals(files.GetDirectoryName(group), AppsFolder, StringComparison.OrdinalIgnoreCase)
            && !string.Equals(group, CustomAppsFolder, StringComparison.OrdinalIgnoreCase)
            ? group
            : folder;
    }

    /// <summary>
    /// The length of this array sets how many retries DeleteAsync makes.
    /// </summary>
    private static readonly int[] DeleteRetryDelaysMs = [500, 1000, 2000, 4000];

    private async Task<bool> RunAsync(StagedInstaller installer, string file, IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken)
    {
        // With no manifest file in the folder, manifest stays null, every check below fails, and
        // the file goes to the direct download service.
        string? manifestFile = files.GetFiles(installer.Folder).FirstOrDefault(WinGetManifest.IsManifest);
        var manifest = manifestFile is not null ? WinGetManifest.TryRead(await files.ReadAllTextAsync(manifestFile, cancellationToken).ConfigureAwait(false)) : null;

        // The order matters: a portable manifest wins over the packaged and zip routes.
        if (manifest?.IsPortable == true)
            return await InstallPortableAsync(manifest, file, installer.Name, ScopeFor(installer), cancellationToken).ConfigureAwait(false);

        if (manifest?.IsPackaged == true)
        {
            log.LogInformation($"Installing staged {installer.Name} package: {file}");

            // The staged file is passed as a URI with no dependency packages; completion without
            // an exception counts as success.
            await new Windows.Management.Deployment.PackageManager()
                .AddPackageAsync(new Uri(file), dependencyPackageUris: null, Windows.Management.Deployment.DeploymentOptions.None)
                .AsTask(cancellationToken).ConfigureAwait(false);

            return true;
        }

        // The list pattern matches exactly one nested installer; with none or several the zip path
        // itself is used as the file. Extraction goes into the staged folder, so DeleteAsync
        // removes it too.
        if (manifest?.InstallerType == ZipInstallerType
            && manifest.NestedInstallerFiles is [var nested])
        {
            string extracted = files.CombinePath(installer.Folder, "extracted");
            files.ExtractZip(file, extracted);

            file = files.CombinePath(extracted, nested.RelativeFilePath);
        }

        // The exit code must be one of the manifest's success codes; any other code is logged and
        // returns false.
        if (manifest?.CommandFor(file) is { } commandLine)
        {
            var (command, arguments) = commandLine;
            log.LogInformation($"Installing staged {installer.Name}: {command} {arguments}");

            var result = await processExecutor.ExecuteAsync(command, arguments, cancellationToken).ConfigureAwait(false);

            if (manifest.SuccessCodes.Contains(result.ExitCode))
                return true;

            log.LogWarning($"Staged installer for {installer.Name} exited with {result.ExitCode}");
            return false;
        }

        return await directDownloads.InstallFileAsync(file, installer.Name, progress, cancellationToken).ConfigureAwait(false);
    }

    private InstallScope ScopeFor(StagedInstaller installer)
    {
        // Find sets AppId, so per-app options apply; folders from FindAll use the defaults.
        var options = installer.AppId is { } id ? installOptions.EffectiveFor(id) : installOptions.Defaults;
        return options.ScopeForPortable();
    }

    /// <summary>
    /// Any scope other than User is treated as machine-wide. The user paths come from the
    /// interactive user's folders, while the registry keys are under HKEY_CURRENT_USER.
    /// </summary>
    private PortableLocation LocationFor(InstallScope scope) => scope != InstallScope.User
        ? new(
            files.CombinePath(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "WinGet"),
            MachineEnvironmentKey,
            MachineUninstallKey,
            Environment.GetFolderPath(Environment.SpecialFolder.CommonPrograms))
        : new(
            files.CombinePath(interactiveUser.GetInteractiveUserFolderPath(Environment.SpecialFolder.LocalApplicationData), "Microsoft", "WinGet"),
            UserEnvironmentKey,
            UserUninstallKey,
            interactiveUser.GetInteractiveUserFolderPath(Environment.SpecialFolder.Programs));

    private async Task<bool> InstallPortableAsync(WinGetManifest manifest, string file, string name, InstallScope scope, CancellationToken cancellationToken)
    {
        // Files, links, PATH and uninstall entry all follow the scope's location, which
        // UninstallPortableAsync rebuilds for both scopes to find the entry again.
        var location = LocationFor(scope);

        // The directory WinGet gives a package, so winget recognises it.
        string packageDirectoryName = (manifest.PackageIdentifier ?? name) + '_' + WinGetSource;
        string root = files.CombinePath(location.WinGetRoot, "Packages", packageDirectoryName);
        string links = files.CombinePath(location.WinGetRoot, "Links");
        files.CreateDirectory(root);
        files.CreateDirectory(links);

        (string Link, string Target)[] commands;
        // A zip is extracted whole into the package folder; each nested file gets a link named
        // after its alias plus ".exe", or after its own file name when it has no alias.
        if (manifest.InstallerType == ZipInstallerType)
        {
            files.ExtractZip(file, root);
            commands = [.. manifest.NestedInstallerFiles!.Select(nested => (
                files.CombinePath(links, nested.PortableCommandAlias is { } alias ? alias + ".exe" : files.GetFileName(nested.RelativeFilePath)),
                files.CombinePath(root, nested.RelativeFilePath)))];
        }
        else
        {
            // The command name comes from manifest.Command, else the file name of the installer
            // URL's path, else the staged file's name, each without extension. Example: an
            // installer URL ending in /dl/tool-x64.exe gives tool-x64, linked as
            // Links\tool-x64.exe.
            string command = manifest.Command ?? (Uri.TryCreate(manifest.InstallerUrl, UriKind.Absolute, out var source) ? files.GetFileNameWithoutExtension(source.AbsolutePath) : null) ?? files.GetFileNameWithoutExtension(file);
            commands = [(files.CombinePath(links, command + ".exe"), files.CombinePath(root, command + ".exe"))];
            files.CopyFile(file, commands[0].Target, overwrite: true);
        }

        // Where a link fails, the package folder goes on the PATH instead of the links folder.
        bool linked = commands.Select(command => TryLink(command.Link, command.Target)).ToList().TrueForAll(ok => ok);
        string pathEntry = linked ? links : root;
        // False when the folder was already on the PATH, in which case no PathEntryValue is
        // written.
        bool pathEntryAdded = AddToPath(location.EnvironmentKey, pathEntry);

        string entry = location.UninstallKey + '\\' + packageDirectoryName;
        Dictionary<string, string?> values = new()
        {
            ["WinGetPackageIdentifier"] = manifest.PackageIdentifier,
            ["WinGetSourceIdentifier"] = WinGetSource,
            ["WinGetInstallerType"] = "portable",
            ["UninstallString"] = $"winget uninstall --product-code {packageDirectoryName}",
            ["DisplayName"] = manifest.DisplayName ?? name,
            ["DisplayVersion"] = manifest.DisplayVersion,
            ["Publisher"] = manifest.Publisher,
            ["InstallDate"] = DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture),
            ["URLInfoAbout"] = manifest.PackageUrl,
            ["HelpLink"] = manifest.SupportUrl,
            ["InstallLocation"] = root,
        };
        // Only a single copied executable gets the target, link and a lowercase hex SHA-256 of the
        // copied file.
        if (manifest.InstallerType != ZipInstallerType)
        {
            string target = commands[0].Target;
            values["TargetFullPath"] = target;
            values["SymlinkFullPath"] = commands[0].Link;
            values["SHA256"] = Convert.ToHexStringLower(System.Security.Cryptography.SHA256.HashData(await files.ReadAllBytesAsync(target, cancellationToken).ConfigureAwait(false)));
        }
        // Null values, such as manifest fields that are absent, are skipped rather than written as
        // empty strings.
        foreach (var (valueName, value) in values)
            if (value is not null)
                registry.SetValue(entry, valueName, value, Microsoft.Win32.RegistryValueKind.String);
        registry.SetValue(entry, PortableMarker, 1, Microsoft.Win32.RegistryValueKind.DWord);
        // The links are kept so uninstall can remove them.
        registry.SetValue(entry, LinksValue, string.Join('|', commands.Select(command => command.Link)), Microsoft.Win32.RegistryValueKind.String);
        if (pathEntryAdded)
            registry.SetValue(entry, PathEntryValue, pathEntry, Microsoft.Win32.RegistryValueKind.String);
        registry.SetValue(entry, "InstallDirectoryCreated", 1, Microsoft.Win32.RegistryValueKind.DWord);
        // 1 records that the package folder, not the links folder, went on the PATH because a link
        // failed.
        registry.SetValue(entry, "InstallDirectoryAddedToPath", linked ? 0 : 1, Microsoft.Win32.RegistryValueKind.DWord);

        // One shortcut per target goes into a Start menu folder named after the app.
        await CreateStartMenuShortcutsAsync(name, location.StartMenu, commands.Select(command => command.Target)).ConfigureAwait(false);

        log.LogInformation($"Installed staged portable {name} to {root}");
        return true;
    }

    private async Task CreateStartMenuShortcutsAsync(string name, string startMenu, IEnumerable<string> targets)
    {
        try
        {
            string folder = files.CombinePath(startMenu, name);
            files.CreateDirectory(folder);

            foreach (string target in targets)
            {
                string script = PowerShellScriptUtilities.CreateShortcutArguments(
                    files.CombinePath(folder, files.GetFileNameWithoutExtension(target) + ".lnk"),
                    target, files.GetDirectoryName(target), name);
                // CancellationToken.None lets shortcut creation finish once the install itself is
                // done; the process result is not checked.
                await processExecutor.ExecuteAsync("powershell", script, CancellationToken.None).ConfigureAwait(false);
            }
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            // The program is there either way; only the shortcut is missing.
            log.LogWarning($"Could not create the Start menu shortcuts for {name}: {ex.Message}");
        }
    }

    private bool TryLink(string link, string target)
    {
        try
        {
            // Only IO and access errors count as a failed link; other exceptions propagate to
            // InstallAsync.
            files.CreateSymbolicLink(link, target);
            return true;
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            log.LogWarning($"Could not link {link} to {target}: {ex.Message}");
            return false;
        }
    }

    private bool AddToPath(string environmentKey, string folder)
    {
        // The unexpanded form keeps references such as %SystemRoot% intact; a missing value is
        // treated as empty.
        string path = registry.GetUnexpandedString(environmentKey, PathValueName) ?? string.Empty;
        if (IsOnPath(path, folder))
            return false;

        // Keep the expand-able form, or a PATH of plain strings replaces the one that has %SystemRoot%.
        string appended = path.Length is 0 || path.EndsWith(';') ? path + folder : path + ';' + folder;
        registry.SetValue(environmentKey, PathValueName, appended, Microsoft.Win32.RegistryValueKind.ExpandString);
        // Returns true only after a write, which is what makes the uninstall entry record the PATH
        // entry.
        windowsUI.BroadcastEnvironmentChange();
        return true;
    }

    private void RemoveFromPath(string environmentKey, string folder)
    {
        if (registry.GetUnexpandedString(environmentKey, PathValueName) is not { } path || !IsOnPath(path, folder))
            return;

        // Every matching entry is dropped; all other entries, empty ones included, are kept in
        // their original order.
        var remaining = path.Split(';').Where(entry => !IsSameFolder(entry, folder));
        registry.SetValue(environmentKey, PathValueName, string.Join(';', remaining), Microsoft.Win32.RegistryValueKind.ExpandString);
        windowsUI.BroadcastEnvironmentChange();
    }

    private static bool IsOnPath(string path, string folder) =>
        path.Split(';').Any(entry => IsSameFolder(entry, folder));

    /// <summary>
    /// Only the PATH entry is trimmed of spaces and trailing backslashes, so "C:\X\ " matches
    /// "C:\X" regardless of case.
    /// </summary>
    private static bool IsSameFolder(string entry, string folder) =>
        string.Equals(entry.Trim().TrimEnd('\\'), folder, StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Returns null when no marked entry belongs to the app, so a caller can tell the app was not
    /// installed this way. The work runs synchronously and completed tasks are returned.
    /// </summary>
    public Task<OperationResult<bool>?> UninstallPortableAsync(ItemDefinition app, CancellationToken cancellationToken = default)
    {
        // Both scopes: the scope chosen at install may differ from the current one.
        var entries = new[] { InstallScope.User, InstallScope.Machine }
            .Select(LocationFor)
            .SelectMany(location => registry.GetSubKeyNames(location.UninstallKey).Select(name => (Location: location, Key: location.UninstallKey + '\\' + name)))
            .Where(entry => registry.GetValue(entry.Key, PortableMarker) is int marked && marked == 1 && IsEntryOf(app, entry.Key))
            .ToList();

        if (entries.Count is 0)
            return Task.FromResult<OperationResult<bool>?>(null);

        try
        {
            // Entries are removed one by one; an IO or access error stops the loop, leaving later
            // entries in place.
            foreach (var (location, key) in entries)
                RemovePortable(location, key);

            return Task.FromResult<OperationResult<bool>?>(OperationResult<bool>.Succeeded(true));
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            log.LogError($"Could not remove the staged portable {app.Name}: {ex.Message}");
            return Task.FromResult<OperationResult<bool>?>(OperationResult<bool>.Failed($"Uninstall failed: {ex.Message}"));
        }
    }

    private bool IsEntryOf(ItemDefinition app, string key)
    {
        // A stored package identifier that appears in the app's WinGet ids matches first, ignoring
        // case; otherwise the stored display name must equal the app name.
        if (registry.GetValue(key, "WinGetPackageIdentifier") is string identifier
            && app.WinGetPackageId?.Contains(identifier, StringComparer.OrdinalIgnoreCase) == true)
            return true;

        return string.Equals(registry.GetValue(key, "DisplayName") as string, app.Name, StringComparison.OrdinalIgnoreCase);
    }

    private void RemovePortable(PortableLocation location, string key)
    {
        // A missing links value yields no links to delete.
        var linked = (registry.GetValue(key, LinksValue) as string ?? string.Empty)
            .Split('|', StringSplitOptions.RemoveEmptyEntries);

        foreach (var link in linked)
            files.DeleteFile(link);

        if (registry.GetValue(key, "InstallLocation") is string folder && files.DirectoryExists(folder))
            files.DeleteDirectory(folder, recursive: true);

        if (registry.GetValue(key, PathEntryValue) is string pathEntry)
            RemoveFromPath(location.EnvironmentKey, pathEntry);

        // The key is deleted last, so if an earlier step throws, the entry stays and a later
        // uninstall can find it again.
        registry.DeleteKey(key);
        log.LogInformation($"Removed staged portable at {key}");
    }

    /// <summary>Where a portable goes for one install scope: the WinGet root, the PATH and uninstall
    /// keys, and the Start menu folder.</summary>
    private sealed record PortableLocation(string WinGetRoot, string EnvironmentKey, string UninstallKey, string StartMenu);
}
