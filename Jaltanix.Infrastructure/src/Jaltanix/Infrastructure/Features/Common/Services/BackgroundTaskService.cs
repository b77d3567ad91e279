using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Helpers;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Enums;
using Jaltanix.Core.Features.SoftwareApps.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.Core.Features.SoftwareApps.Utilities;
using Jaltanix.Infrastructure.Features.Common.Utilities;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>
/// The background tasks, and where their list of kept apps lives. <para>
///
/// The list is plain values in HKLM\SOFTWARE\Jaltanix\KeepRemoved — one value per app,
/// with the date it was kept. Writing there needs administrator rights.</para>
///
/// <para>
/// The sign-in task runs Jaltanix with --tray, --reapply-profile and, while Keep removed
/// is on, --maintain.</para>
/// </summary>
internal partial class BackgroundTaskService : IBackgroundTaskService
{
    private readonly ILogService _logService;
    private readonly IScheduledTaskService _scheduledTaskService;
    private readonly IScheduledTaskStateService _scheduledTaskState;
    private readonly IWindowsRegistryService _registry;
    private readonly IInstalledAppsService _installedAppsService;
    private readonly IBloatRemovalService _bloatRemovalService;
    private readonly IFileSystemService _fileSystem;
    private readonly IInteractiveUserService _interactiveUser;
    private readonly string _lockRoot;
    private readonly string _exePath;
    private readonly bool _isPortable;

    internal const string KeptKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Jaltanix\KeepRemoved";
    internal const string StatusKey = KeptKey + @"\Status";
    private const string ReturnCountSuffix = ".ReturnCount";
    private const string LegacyOneNoteTask = "OneNoteRemoval";
    private const string LegacyPerAppTaskPrefix = "Remove_";

    public BackgroundTaskService(
        ILogService logService,
        IScheduledTaskService scheduledTaskService,
        IScheduledTaskStateService scheduledTaskState,
        IWindowsRegistryService registry,
        IInstalledAppsService installedAppsService,
        IBloatRemovalService bloatRemovalService,
        IFileSystemService fileSystem,
        IInteractiveUserService interactiveUser,
        string? lockRoot = null,
        string? exePath = null,
        bool? isPortable = null)
    {
        _logService = logService;
        _scheduledTaskService = scheduledTaskService;
        _scheduledTaskState = scheduledTaskState;
        _registry = registry;
        _installedAppsService = installedAppsService;
        _bloatRemovalService = bloatRemovalService;
        _fileSystem = fileSystem;
        _interactiveUser = interactiveUser;
        _lockRoot = lockRoot ?? FolderLock.DefaultRoot;
        _exePath = exePath ?? Environment.ProcessPath;
        _isPortable = isPortable ?? AppDataPaths.IsPortable;
    }

    /// <summary>
    /// Finds the script path inside a task's PowerShell arguments, such as
    /// ReadAllText('C:\x\a.ps1'). Inside the quotes, a doubled '' is PowerShell's escaped single
    /// quote, so the path may contain one. The capture stops at the first lone quote.
    /// </summary>
    [GeneratedRegex(@"ReadAllText\('(?<path>(?:[^']|'')*)'\)")]
    private static partial Regex ScriptPathInArguments();

    public event EventHandler? Maintained;

    // ---- the list, where it lives ----

    /// <summary>Whether the kept apps are in the HKLM registry, or are still in scripts.</summary>
    public KeepRemovedMode GetMode() => KeepRemovedModeStore.Read(_registry, _fileSystem);

    private bool IsFolderSecure()
    {
        // Run with apply: false only reads the permissions. A result of 0 is taken as already
        // locked, and any exception counts as not locked.
        try { return FolderLock.Run(_lockRoot, apply: false, _logService) == 0; }
        catch (Exception ex)
        {
            _logService.LogDebug("Could not read the Jaltanix folder permissions: " + ex.Message);
            return false;
        }
    }

    private void SecureFolder()
    {
        // Without administrator rights the lock cannot be set, so nothing is attempted. Callers
        // find this out through IsFolderSecure.
        if (!FolderLock.IsElevated()) return;
        try
        {
            Directory.CreateDirectory(_lockRoot);
            FolderLock.Run(_lockRoot, apply: true, _logService);
        }
        catch (Exception ex) { _logService.LogWarning("Could not lock the Jaltanix folder: " + ex.Message); }
    }

    public IReadOnlyList<KeptApp> GetKeptApps()
    {
        return KeptIds().Select(id =>
            {
                // IDs missing from the catalog are shown under the ID itself and filed as
                // BloatRemoval.
                var name = Catalog.Value.TryGetValue(id, out var definition) ? definition.Name : id;
                var removed = ParseDate(_registry.GetValue(KeptKey, id) as string);
                // An app that never came back has no counter value, which reads as 0.
                var returns = _registry.GetValue(StatusKey, id + ReturnCountSuffix) is int r ? r : 0;
                return new KeptApp(id, name, removed, returns,
                    Catalog.Value.TryGetValue(id, out var category) ? CategoryOf(category) : "BloatRemoval");
            })
            .OrderBy(app => app.Name, StringComparer.CurrentCultureIgnoreCase)
            .ToList();
    }

    public KeepRemovedStatus GetStatus() => new(
        ParseDate(_registry.GetValue(StatusKey, "LastCheck") as string),
        _registry.GetValue(StatusKey, "LastResult") as string ?? "",
        (_registry.GetValue(StatusKey, "RemovedAgain") as string ?? "")
            .Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries),
        ParseDate(_registry.GetValue(StatusKey, "LastRemovedAgain") as string));

    public async Task<OperationResult> AddKeptAppsAsync(IEnumerable<string> appIds)
    {
        var added = RecordKeptApps(appIds);
        if (!added.Success) return added;
        SetEnabled(true);
        await SyncSignInTaskAsync().ConfigureAwait(false);
        return OperationResult.Succeeded();
    }

    public void RemoveKeptApp(string appId)
    {
        // The return counter goes with the app, so an app kept again later starts counting from 0.
        _registry.DeleteValue(KeptKey, appId);
        _registry.DeleteValue(StatusKey, appId + ReturnCountSuffix);
    }

    public async Task<bool> IsKeepRemovedOnAsync()
    {
        // In Modern mode only the Enabled value counts. In Script mode, any scripts or legacy
        // tasks mean on. With none of those, it is on only when the list is empty and Enabled is
        // 1, because with an unset Enabled value and an empty list IsJaltanixEnabled gives false.
        if (GetMode() == KeepRemovedMode.Modern) return IsJaltanixEnabled();

        return await HasScriptsAsync().ConfigureAwait(false)
            || (!KeptIds().Any() && IsJaltanixEnabled());
    }

    public async Task<OperationResult> SetKeepRemovedOnAsync(bool on)
    {
        if (GetMode() == KeepRemovedMode.Modern)
        {
            SetEnabled(on);
            await SyncSignInTaskAsync().ConfigureAwait(false);
            return OperationResult.Succeeded();
        }

        var done = on ? await WriteScriptsFromKeptListAsync().ConfigureAwait(false)
                      : await ImportAndDeleteScriptsAsync().ConfigureAwait(false);
        if (!done.Success) return done;

        SetEnabled(on);
        return done;
    }

    public async Task<OperationResult> SetModeAsync(KeepRemovedMode mode)
    {
        if (GetMode() == mode) return OperationResult.Succeeded();

        var hadScripts = false;
        // Everything that can fail runs before the mode changes; the mode switch
        // itself is one value, written last.
        OperationResult converted;
        if (mode == KeepRemovedMode.Script)
        {
            converted = IsJaltanixEnabled() ? await WriteScriptsFromKeptListAsync().ConfigureAwait(false)
                                            : OperationResult.Succeeded();
        }
        else
        {
            hadScripts = await HasScriptsAsync().ConfigureAwait(false);
            converted = await ImportAndDeleteScriptsAsync().ConfigureAwait(false);
        }
        if (!converted.Success) return converted;
        // Scripts that existed mean Keep removed was effectively on. Enabled is set to 1 so the
        // imported list keeps being maintained in Modern mode, instead of falling back to the
        // unset-value rule.
        if (hadScripts) SetEnabled(true);

        // The mode value is written only after the conversion above has succeeded. A failed
        // conversion leaves the old mode in place, and the list and scripts stay as they were.
        if (!_registry.SetValue(KeptKey, "Mode", mode.ToString(), RegistryValueKind.String))
            return OperationResult.Failed("Windows refused the write. Run Jaltanix as administrator.");

        _logService.LogInformation($"Keep removed apps now works in {mode} mode");
        await SyncSignInTaskAsync().ConfigureAwait(false);
        return OperationResult.Succeeded();
    }

    public async Task<IReadOnlyList<RemovalTaskState>> GetRemovalTasksAsync()
    {
        var tasks = await _scheduledTaskService.GetJaltanixTasksAsync().ConfigureAwait(false);
        var states = new List<RemovalTaskState>();

        foreach (var name in KeepRemovedModeStore.RemovalTaskNames)
        {
            // Tasks are matched by name ignoring case. When two match, the first one is used.
            var task = tasks.FirstOrDefault(t => t.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
            // The script can be the only trace left after someone deleted the task from
            // Task Scheduler, so it is listed too.
            var scriptPath = RegisteredScriptPath(task) ?? KeepRemovedModeStore.ScriptPath(_fileSystem, name);
            var scriptExists = _fileSystem.FileExists(scriptPath);
            // A name with neither a task nor a script is left out. A task whose script is missing
            // is still listed, with no items.
            if (task is null && !scriptExists) continue;

            var content = scriptExists
                ? await _fileSystem.ReadAllTextAsync(scriptPath).ConfigureAwait(false)
                : string.Empty;

            states.Add(new RemovalTaskState(name, task?.Enabled, scriptExists, scriptPath,
                task?.LastRun, task?.LastResult, ItemsOf(name, content)));
        }

        return states;
    }

    /// <summary>Rebuilds a removal task from the kept list.</summary>
    public async Task<OperationResult> RepairRemovalTaskAsync(string name)
    {
        if (!IsFolderSecure())
            return OperationResult.Failed("The Jaltanix script folder is not protected from non-administrators.");

        var state = (await GetRemovalTasksAsync().ConfigureAwait(false))
            .FirstOrDefault(s => s.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        if (state is null) return OperationResult.Failed($"There is no removal task called '{name}'.");

        // A Repairable task's script is rewritten from the kept apps that belong to it. Otherwise
        // the script exists already, and one catalog item naming this script is passed only so
        // that PersistRemovalScriptsAsync re-registers its task.
        var kept = state.Health == RemovalTaskHealth.Repairable
            ? ResolveKeptItems().Where(item => BelongsTo(item, name)).ToList()
            : Catalog.Value.Values.Where(item => item.RemovalScriptName == name).Take(1).ToList();
        if (state.Health == RemovalTaskHealth.Repairable)
        {
            if (kept.Count == 0) return OperationResult.Failed("The kept list has nothing to rebuild this script from.");
            await _bloatRemovalService.WriteRemovalScriptsAsync(kept).ConfigureAwait(false);
        }

        await _bloatRemovalService.PersistRemovalScriptsAsync(kept).ConfigureAwait(false);
        var repaired = (await GetRemovalTasksAsync().ConfigureAwait(false))
            .FirstOrDefault(s => s.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        // Success is judged by reading the tasks again, not by the write calls, which return
        // nothing here.
        return repaired?.Health == RemovalTaskHealth.Registered
            ? OperationResult.Succeeded()
            : OperationResult.Failed("The removal task could not be repaired.");
    }

    public async Task<OperationResult> RemoveRemovalTaskAsync(string name)
    {
        if (!KeepRemovedModeStore.RemovalTaskNames.Contains(name, StringComparer.Ordinal))
            return OperationResult.Failed($"'{name}' is not a Jaltanix removal task.");
        var script = KeepRemovedModeStore.ScriptPath(_fileSystem, name);
        var content = _fileSystem.FileExists(script)
            ? await _fileSystem.ReadAllTextAsync(script).ConfigureAwait(false)
            : string.Empty;

        var removed = await DeleteTaskAndScriptAsync(name).ConfigureAwait(false);
        if (!removed.Success) return removed;

        // Drops both the apps the deleted script named and the apps the kept list files under this
        // task, without counting any twice. This way the next maintenance run does not remove them
        // again.
        foreach (var id in ScriptMigrationService.ResolveKeptIds(name, content)
                     .Concat(ResolveKeptItems().Where(item => BelongsTo(item, name)).Select(item => item.Id))
                     .Distinct(StringComparer.OrdinalIgnoreCase))
        {
            RemoveKeptApp(id);
        }
        return removed;
    }

    public async Task<bool> IsTaskSafetyOkAsync()
    {
        if (!IsFolderSecure()) return false;
        if (GetMode() != KeepRemovedMode.Script) return true;

        var managed = (await _scheduledTaskService.GetJaltanixTasksAsync().ConfigureAwait(false))
            .Where(task => KeepRemovedModeStore.RemovalTaskNames.Contains(task.Name,
                StringComparer.OrdinalIgnoreCase));
        // With no removal tasks registered this is true. A task counts as safe only when its
        // arguments read exactly the expected Jaltanix script path, compared ignoring case.
        return managed.All(task => string.Equals(RegisteredScriptPath(task),
            KeepRemovedModeStore.ScriptPath(_fileSystem, task.Name),
            StringComparison.OrdinalIgnoreCase));
    }

    public async Task<OperationResult> RepairTaskSafetyAsync()
    {
        SecureFolder();
        // Locking is checked again after SecureFolder, because SecureFolder returns silently when
        // not elevated and only logs its own failures.
        if (!IsFolderSecure())
            return OperationResult.Failed("The Jaltanix script folder could not be protected from non-administrators.");
        return await IsTaskSafetyOkAsync().ConfigureAwait(false)
            ? OperationResult.Succeeded()
            : OperationResult.Failed("The Jaltanix background tasks could not be made safe.");
    }

    // ---- what the maintenance does ----

    /// <summary>
    /// What --maintain does: first, puts the folder lock back if someone took it off;
    /// then the apps that came back are removed again, and whatever happened is written
    /// down. Does nothing outside Modern mode, while Keep removed is off, or if a check
    /// is already running.
    /// </summary>
    public async Task<KeepRemovedStatus> MaintainAsync(CancellationToken ct = default)
    {
        // Outside Modern mode, or when switched off, the last stored status is returned and
        // nothing is written.
        if (GetMode() != KeepRemovedMode.Modern || !IsJaltanixEnabled()) return GetStatus();

        // Taken before the kept list is read, so the list read, the scan, the removal and the
        // status write all happen under one lock.
        var gate = TryTakeGate();
        if (gate is null)
        {
            _logService.LogInformation("Keep removed apps: another check is already running");
            return GetStatus();
        }

        using (gate)
        {
            SecureFolder();

            var kept = ResolveKeptItems();
            var back = new List<ItemDefinition>();

            if (kept.Count > 0)
            {
                _installedAppsService.Invalidate();
                var scan = await _installedAppsService
                    .GetInstalledAppsAsync(kept, StatusRules.ForKeepRemoved, ct)
                    .ConfigureAwait(false);
                // An app missing from the scan result counts as still removed, because
                // GetValueOrDefault gives false.
                back = kept.Where(item => scan.Status.GetValueOrDefault(item.Id)).ToList();
            }

            // RemoveAsync is not called when nothing came back, so failed stays false.
            var failed = back.Count > 0 && await RemoveAsync(back, ct).ConfigureAwait(false);

            var result = kept.Count == 0 ? "NoApps"
                : back.Count == 0 ? "AllStillRemoved"
                : failed ? "RemovalFailed" : "RemovedAgain";
            // RemovedAgain and its date are rewritten only after a fully successful removal. After
            // a failure, LastResult changes but the previous RemovedAgain entry is kept.
            WriteStatus(result, result == "RemovedAgain" ? back : []);
            _logService.LogInformation($"Keep removed apps: {result} ({back.Count} came back)");
        }

        // Raised after the using block, so listeners run once the lock file has already been
        // released.
        Maintained?.Invoke(this, EventArgs.Empty);
        return GetStatus();
    }

    // ---- the sign-in task ----

    public async Task<SignInOptions> GetSignInOptionsAsync()
    {
        var tasks = await _scheduledTaskService.GetJaltanixTasksAsync().ConfigureAwait(false);
        var options = SignInOptions.None;
        // Options are combined across all of Jaltanix's sign-in tasks, counting only the tasks
        // registered for the interactive user. The separate legacy tasks imply their option by
        // name alone.
        foreach (var task in tasks.Where(t => IsSignInTaskName(t.Name)))
        {
            if (!await _scheduledTaskService.IsSignInTaskRegisteredForAsync(task.Name, _interactiveUser.InteractiveUserSid).ConfigureAwait(false))
            {
                continue;
            }

            var flags = task.Arguments.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            options = options with
            {
                StartInTray = options.StartInTray || task.Name == "Start Jaltanix in the tray" || flags.Contains("--tray"),
                Reapply = options.Reapply || task.Name == "Re-apply the Jaltanix profile" || flags.Contains("--reapply-profile"),
                Maintain = options.Maintain || flags.Contains("--maintain")
            };
        }

        return options;
    }

    public async Task<OperationResult> SetSignInOptionAsync(string flag, bool on)
    {
        var current = await GetSignInOptionsAsync().ConfigureAwait(false);
        // Only the option named by the flag changes, and the other keeps its current value. Any
        // other flag leaves both unchanged. --maintain is not set here, because ComposeSignInFlags
        // derives it.
        return await ApplySignInTaskAsync(
            startInTray: flag == "--tray" ? on : current.StartInTray,
            reapply: flag == "--reapply-profile" ? on : current.Reapply).ConfigureAwait(false);
    }

    /// <summary>The checks SignInTaskRefusal makes, by kind, so the page can say why its switches are off.</summary>
    public SignInRefusal GetSignInRefusal() =>
        _isPortable ? SignInRefusal.Portable
        : _exePath is null || CanBeChangedByOthers(_exePath) ? SignInRefusal.UnsafeFolder
        : SignInRefusal.None;

    /// <summary>What Jaltanix does at start-up: retires the old keep removed task.</summary>
    public async Task InitializeAsync()
    {
        try
        {
            SecureFolder();
            if (await _scheduledTaskService.IsTaskRegisteredAsync("Keep removed apps").ConfigureAwait(false))
            {
                await _scheduledTaskService.UnregisterScheduledTaskAsync("Keep removed apps").ConfigureAwait(false);
                _logService.LogInformation("Deleted the old Keep removed apps SYSTEM task");
            }

            var scripts = await HasScriptsAsync().ConfigureAwait(false);
            // Runs on first start, when no Mode value exists yet, and when scripts exist even
            // though the mode says Modern. In both cases, existing scripts decide the mode: with
            // scripts it becomes Script, and their apps are copied onto the kept list first.
            if (_registry.GetValue(KeptKey, "Mode") is not string || (scripts && GetMode() == KeepRemovedMode.Modern))
            {
                if (scripts)
                {
                    var ids = await ScriptKeptIdsAsync().ConfigureAwait(false);
                    RecordKeptApps(ids);
                }
                var mode = scripts ? KeepRemovedMode.Script : KeepRemovedMode.Modern;
                _registry.SetValue(KeptKey, "Mode", mode.ToString(), RegistryValueKind.String);
            }

            await FoldOldSignInTasksAsync().ConfigureAwait(false);
            await SyncSignInTaskAsync().ConfigureAwait(false);
            await EnsureEdgeRedirectRepairAsync().ConfigureAwait(false);
        }
        catch (Exception error)
        {
            // Start-up never fails because of this check. An error stops the remaining steps and
            // is logged.
            _logService.LogWarning("Background tasks start-up check failed: " + error.Message);
        }
    }

    public async Task<RemovalTaskState?> GetEdgeRedirectAsync()
    {
        var tasks = await _scheduledTaskService.GetJaltanixTasksAsync().ConfigureAwait(false);
        var task = tasks.FirstOrDefault(t => t.Name.Equals("OpenWebSearchRepair",
            StringComparison.OrdinalIgnoreCase));
        var script = EdgeRedirectRepairScriptPath();
        var hasScript = _fileSystem.FileExists(script);
        return task is null && !hasScript && !HasManagedEdgeRedirect() ? null
            : new RemovalTaskState("OpenWebSearchRepair", task?.Enabled, hasScript,
                script, task?.LastRun, task?.LastResult, []);
    }

    private bool HasManagedEdgeRedirect()
    {
        const string root = @"C:\ProgramData\Jaltanix\OpenWebSearch";
        var stub = _fileSystem.CombinePath(root, "ie_to_edge_stub.exe");
        var value = _registry.GetValue(
            @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion\Image File Execution Options\ie_to_edge_stub.exe\0",
            "FilterFullPath") as string;
        // The redirect counts as Jaltanix's own only when the debugger filter value points at
        // Jaltanix's stub, and both the stub and the command file exist.
        return value is not null && stub.Equals(value, StringComparison.OrdinalIgnoreCase)
            && _fileSystem.FileExists(stub)
            && _fileSystem.FileExists(_fileSystem.CombinePath(root, "OpenWebSearch.cmd"));
    }

    internal async Task EnsureEdgeRedirectRepairAsync()
    {
        if (!HasManagedEdgeRedirect() || !IsFolderSecure()) return;

        var name = "OpenWebSearchRepair";
        var script = EdgeRedirectRepairScriptPath();
        var tasks = await _scheduledTaskService.GetJaltanixTasksAsync().ConfigureAwait(false);
        var task = tasks.FirstOrDefault(t => t.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        // Nothing is rewritten while the task is enabled, points at this exact script, and the
        // script file exists.
        if (task is { Enabled: true }
            && script.Equals(RegisteredScriptPath(task), StringComparison.OrdinalIgnoreCase)
            && _fileSystem.FileExists(script)) return;

        var content = EdgeRemovalScript.GetRepairScript();
        await _fileSystem.WriteAllTextAsync(script, content).ConfigureAwait(false);
        var registered = await _scheduledTaskService.RegisterScheduledTaskAsync(new RemovalScript
        {
            Name = name,
            TargetScheduledTaskName = name,
            ActualScriptPath = script,
            Content = content
        }).ConfigureAwait(false);
        // A task that existed but was disabled is enabled again after it is re-registered. A new
        // task is left as registration created it.
        if (registered.Success && task is { Enabled: false })
            registered = await SetTaskEnabledAsync(name, true).ConfigureAwait(false);
        if (!registered.Success)
            _logService.LogWarning("Could not restore the Edge link repair task: " + registered.ErrorMessage);
    }

    public async Task<OperationResult> SetBackgroundTaskEnabledAsync(string name, bool enabled)
    {
        // The name must match a removal task name exactly, including case. Other lookups in this
        // class ignore case.
        if (!KeepRemovedModeStore.RemovalTaskNames.Contains(name, StringComparer.Ordinal))
            return OperationResult.Failed($"'{name}' is not a managed Jaltanix background task.");
        if (enabled)
        {
            var task = (await _scheduledTaskService.GetJaltanixTasksAsync().ConfigureAwait(false))
                .FirstOrDefault(task => task.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
            var expected = KeepRemovedModeStore.ScriptPath(_fileSystem, name);
            if (task is null || !_fileSystem.FileExists(expected))
                return OperationResult.Failed("The task and its script must both exist before it can be enabled.");
            // A task is enabled only if it runs the Jaltanix script at the expected path, and only
            // while the folder is locked against non-administrators.
            if (!expected.Equals(RegisteredScriptPath(task), StringComparison.OrdinalIgnoreCase) || !IsFolderSecure())
                return OperationResult.Failed("The task must use its Jaltanix script in a folder protected from non-administrators.");
        }
        return await SetTaskEnabledAsync(name, enabled).ConfigureAwait(false);
    }

    private Task<OperationResult> SetTaskEnabledAsync(string name, bool enabled) =>
        Task.Run(() => _scheduledTaskState.SetTaskEnabled("\\Jaltanix\\" + name, enabled));

    private static string? RegisteredScriptPath(JaltanixTaskInfo? task)
    {
        var match = task is null ? null : ScriptPathInArguments().Match(task.Arguments);
        // Turns the escaped quotes back into plain ones: 'C:\it''s\a.ps1' gives C:\it's\a.ps1. A
        // null task, or arguments without a ReadAllText('...') call, give null, which never equals
        // an expected script path.
        return match is { Success: true } ? match.Groups["path"].Value.Replace("''", "'") : null;
    }

    private string EdgeRedirectRepairScriptPath() => _fileSystem.CombinePath(
        @"C:\ProgramData\Jaltanix\OpenWebSearch", "OpenWebSearchRepair.ps1");

    public async Task<IReadOnlyList<JaltanixTaskInfo>> GetOtherTasksAsync()
    {
        var tasks = await _scheduledTaskService.GetJaltanixTasksAsync().ConfigureAwait(false);
        return tasks
            .Where(t => !IsSignInTaskName(t.Name)
                        && !t.Name.Equals("Keep removed apps", StringComparison.OrdinalIgnoreCase)
                        && !t.Name.Equals("OpenWebSearchRepair", StringComparison.OrdinalIgnoreCase)
                        && !KeepRemovedModeStore.RemovalTaskNames.Contains(t.Name, StringComparer.OrdinalIgnoreCase))
            .ToList();
    }

    // Jaltanix's own sign-in tasks, by name.
    private static bool IsSignInTaskName(string name) =>
        name == "Jaltanix at sign-in" || name == "Start Jaltanix in the tray" || name == "Re-apply the Jaltanix profile";

    /// <summary>
    /// Does <paramref name="item"/> belong to this task? BloatRemoval tasks group the
    /// items with no script of their own; every other task's group is the items whose
    /// RemovalScriptName names it.
    /// </summary>
    private static bool BelongsTo(ItemDefinition item, string taskName) =>
        taskName == "BloatRemoval"
            ? item.RemovalScript is null
            : item.RemovalScriptName == taskName;

    /// <summary>
    /// The category an item's kept entry files it under: its own removal script's name,
    /// or BloatRemoval for every item that has none of its own. Matches the grouping in
    /// <see cref="BackgroundTaskService.BelongsTo"/>.
    /// </summary>
    private static string CategoryOf(ItemDefinition item) =>
        item.RemovalScript is null
            ? "BloatRemoval"
            : item.RemovalScriptName ?? "BloatRemoval";

    // ---- writing the kept list ----

    private IEnumerable<string> KeptIds() => _registry.GetValueNames(KeptKey)
        .Where(id => id.Length > 0 && !KeepRemovedModeStore.IsSetting(id));

    /// <summary>Whether the toggle tile is switched on — an unset value counts as on when any app is kept.</summary>
    private bool IsJaltanixEnabled() =>
        _registry.GetValue(KeptKey, "Enabled") is int on ? on != 0 : KeptIds().Any();

    private void SetEnabled(bool on) => _registry.SetValue(KeptKey, "Enabled", on ? 1 : 0, RegistryValueKind.DWord);

    /// <summary>One value per app: the app's ID, with the date it was kept.</summary>
    private OperationResult RecordKeptApps(IEnumerable<string> appIds)
    {
        // Duplicates that differ only in case are written once. IDs missing from the catalog are
        // skipped, and do not fail the call.
        foreach (var id in appIds.Distinct(StringComparer.OrdinalIgnoreCase))
        {
            if (!Catalog.Value.ContainsKey(id))
            {
                _logService.LogWarning("Not keeping '" + id + "' removed: it is not in the app catalog");
                continue;
            }

            // An app already on the list keeps its first date, and a repeat add does not reset it.
            if (_registry.ValueExists(KeptKey, id)) continue;

            // Stored in invariant yyyy-MM-dd form, for example 2024-03-05, so ParseDate reads it
            // back the same way whatever the culture.
            if (!_registry.SetValue(KeptKey, id, DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), RegistryValueKind.String))
                return OperationResult.Failed("Windows refused the write to the kept-apps list. Run Jaltanix as administrator.");
        }
        return OperationResult.Succeeded();
    }

    /// <summary>Writes the removal scripts and their tasks for the kept list.</summary>
    private async Task<OperationResult> WriteScriptsFromKeptListAsync()
    {
        var kept = ResolveKeptItems();
        // An empty list writes no scripts and counts as success.
        if (kept.Count == 0) return OperationResult.Succeeded();

        await _bloatRemovalService.WriteRemovalScriptsAsync(kept).ConfigureAwait(false);
        await _bloatRemovalService.PersistRemovalScriptsAsync(kept).ConfigureAwait(false);
        return OperationResult.Succeeded();
    }

    /// <summary>Reads the kept list from the scripts, then deletes the scripts and their tasks.</summary>
    private async Task<OperationResult> ImportAndDeleteScriptsAsync()
    {
        var ids = await ScriptKeptIdsAsync().ConfigureAwait(false);
        // The IDs are recorded before any script or task is deleted. If a deletion fails partway
        // through, the kept apps are already in the registry and are not lost with their scripts.
        var recorded = RecordKeptApps(ids);
        if (!recorded.Success) return recorded;

        foreach (var name in KeepRemovedModeStore.RemovalTaskNames)
        {
            var removed = await DeleteTaskAndScriptAsync(name).ConfigureAwait(false);
            // Stops at the first failure. Tasks already deleted stay deleted, and the caller sees
            // the error without the Enabled or Mode value changing.
            if (!removed.Success) return removed;
        }

        foreach (var legacy in await LegacyRemovalTasksAsync().ConfigureAwait(false))
        {
            var removed = await _scheduledTaskService.UnregisterScheduledTaskAsync(legacy.Name).ConfigureAwait(false);
            if (!removed.Success) return removed;
        }

        _logService.LogInformation($"Moved {ids.Count} kept app(s) from the removal scripts to the kept list");
        return OperationResult.Succeeded();
    }

    /// <summary>The IDs of the kept apps the removal scripts still hold.</summary>
    private async Task<HashSet<string>> ScriptKeptIdsAsync()
    {
        var ids = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        foreach (var state in await GetRemovalTasksAsync().ConfigureAwait(false))
        {
            var path = KeepRemovedModeStore.ScriptPath(_fileSystem, state.Name);
            var content = _fileSystem.FileExists(path)
                ? await _fileSystem.ReadAllTextAsync(path).ConfigureAwait(false)
                : string.Empty;

            ids.UnionWith(ScriptMigrationService.ResolveKeptIds(state.Name, content));
        }

        foreach (var task in await LegacyRemovalTasksAsync().ConfigureAwait(false))
        {
            // Never null here: LegacyRemovalTasksAsync keeps only the tasks for which
            // LegacyTaskIds returns a list.
            ids.UnionWith(LegacyTaskIds(task.Name)!);
        }

        return ids;
    }

    private async Task<bool> HasScriptsAsync() =>
        (await GetRemovalTasksAsync().ConfigureAwait(false)).Count > 0
        || (await LegacyRemovalTasksAsync().ConfigureAwait(false)).Count > 0;

    /// <summary>Pre-rewrite removal tasks that still need migration.</summary>
    private async Task<List<JaltanixTaskInfo>> LegacyRemovalTasksAsync()
    {
        var tasks = await _scheduledTaskService.GetJaltanixTasksAsync().ConfigureAwait(false);
        return tasks.Where(t => LegacyTaskIds(t.Name) is not null).ToList();
    }

    /// <summary>The kept app a legacy task removed, or null if it is not one of those tasks.</summary>
    internal static IReadOnlyList<string>? LegacyTaskIds(string taskName) => taskName switch
    {
        { } name when name.Equals(LegacyOneNoteTask, StringComparison.OrdinalIgnoreCase) =>
            ["windows-app-onenote"],

        // A per-user app got "Remove_<PackageName>" with dots written as underscores.
        { } name when name.StartsWith(LegacyPerAppTaskPrefix, StringComparison.OrdinalIgnoreCase) =>
            [.. Catalog.Value.Values
                .Where(item => item.AppxPackageName?.Any(package =>
                    package.Replace('.', '_').Equals(name[LegacyPerAppTaskPrefix.Length..],
                        StringComparison.OrdinalIgnoreCase)) == true)
                .Select(item => item.Id)],

        _ => null
    };

    /// <summary>Deletes a background task and the script behind it.</summary>
    private async Task<OperationResult> DeleteTaskAndScriptAsync(string name, string? scriptPath = null)
    {
        var deleted = await _scheduledTaskService.UnregisterScheduledTaskAsync(name).ConfigureAwait(false);
        if (!deleted.Success) return deleted;

        scriptPath ??= KeepRemovedModeStore.ScriptPath(_fileSystem, name);
        try
        {
            if (_fileSystem.FileExists(scriptPath)) _fileSystem.DeleteFile(scriptPath);
            return OperationResult.Succeeded();
        }
        catch (Exception error) when (error is IOException or UnauthorizedAccessException)
        {
            return OperationResult.Failed(error.Message, error);
        }
    }

    /// <summary>The apps a removal task's script removes, by their catalog names.</summary>
    private IReadOnlyList<string> ItemsOf(string taskName, string scriptContent)
    {
        // A missing script gives no items.
        if (scriptContent.Length == 0) return [];

        var names = taskName == "BloatRemoval"
            ? ScriptMigrationService.BloatArrays.SelectMany(array =>
                BloatRemovalScriptGenerator.ExtractArrayFromScript(scriptContent, array))
                .Select(name => DisplayNames.Value.GetValueOrDefault(name, name))
            : ScriptMigrationService.ResolveKeptIds(taskName, scriptContent)
                .Select(id => Catalog.Value.TryGetValue(id, out var item) ? item.Name : id);

        // Names are de-duplicated ignoring case, then sorted for display in the user's culture.
        return [.. names.Distinct(StringComparer.OrdinalIgnoreCase).Order(StringComparer.CurrentCultureIgnoreCase)];
    }

    // ---- the sign-in task ----

    private async Task<OperationResult> ApplySignInTaskAsync(bool startInTray, bool reapply)
    {
        var sid = _interactiveUser.InteractiveUserSid;
        var flags = ComposeSignInFlags(startInTray, reapply);
        if (flags.Length > 0)
        {
            var refusal = SignInTaskRefusal();
            if (refusal is not null) return refusal;

            var created = await _scheduledTaskService.RegisterSignInTaskAsync(
                "Jaltanix at sign-in",
                _exePath,
                flags).ConfigureAwait(false);
            if (!created.Success) return created;
        }
        else if (await _scheduledTaskService.IsSignInTaskRegisteredForAsync("Jaltanix at sign-in", sid).ConfigureAwait(false))
        {
            var removed = await _scheduledTaskService.UnregisterScheduledTaskAsync("Jaltanix at sign-in").ConfigureAwait(false);
            if (!removed.Success) return removed;
        }

        // The two pre-1.11 tasks are subsumed by the combined one; drop them.
        foreach (var legacy in new[] { "Start Jaltanix in the tray", "Re-apply the Jaltanix profile" })
        {
            if (await _scheduledTaskService.IsSignInTaskRegisteredForAsync(legacy, sid).ConfigureAwait(false))
            {
                // The result is ignored, so a legacy task that cannot be removed does not fail the
                // update.
                await _scheduledTaskService.UnregisterScheduledTaskAsync(legacy).ConfigureAwait(false);
            }
        }

        return OperationResult.Succeeded();
    }

    /// <summary>
    /// Jaltanix running from a folder that other accounts can write to: anyone who can
    /// write there can put their own Jaltanix.exe in the place of it. No task is
    /// registered with such a path.
    /// </summary>
    private OperationResult? SignInTaskRefusal()
    {
        if (_isPortable) return OperationResult.Failed("A portable copy cannot start at sign-in");
        if (_exePath is null) return OperationResult.Failed("Jaltanix's own path is unknown");
        return CanBeChangedByOthers(_exePath) ? OperationResult.Failed(
            "Other accounts can change Jaltanix's files in this folder") : null;
    }

    /// <summary>
    /// True unless the path is fully qualified and neither the file nor its folder can be changed
    /// by others. A relative path, or one with no folder part, therefore always counts as
    /// changeable, and no sign-in task is registered for it.
    /// </summary>
    private static bool CanBeChangedByOthers(string exe) =>
        !(Path.IsPathFullyQualified(exe) && !FolderLock.CanBeChangedByOthers(exe)
            && Path.GetDirectoryName(exe) is { } folder && !FolderLock.CanBeChangedByOthers(folder));

    private string ComposeSignInFlags(bool startInTray, bool reapply)
    {
        var flags = new List<string>();
        if (startInTray) flags.Add("--tray");
        if (reapply) flags.Add("--reapply-profile");
        // Keep removed wants the maintenance run too.
        if (flags.Count > 0 && GetMode() == KeepRemovedMode.Modern && IsJaltanixEnabled()) flags.Add("--maintain");
        return string.Join(' ', flags);
    }

    /// <summary>
    /// Makes the sign-in task match the saved choices, and removes a task whose program
    /// other accounts can change.
    /// </summary>
    private async Task SyncSignInTaskAsync()
    {
        var options = await GetSignInOptionsAsync().ConfigureAwait(false);
        // With neither option set there is no sign-in task to keep in step, so nothing is created
        // or removed here.
        if (!options.StartInTray && !options.Reapply) return;

        var task = (await _scheduledTaskService.GetJaltanixTasksAsync().ConfigureAwait(false))
            .FirstOrDefault(t => t.Name == "Jaltanix at sign-in");
        // The command may be stored quoted, so the quotes are trimmed before its location is
        // checked.
        if (task is not null && CanBeChangedByOthers(task.Command.Trim('"')))
        {
            _logService.LogWarning("Removing the sign-in task: other accounts can change " + task.Command);
            var removed = await ApplySignInTaskAsync(false, false).ConfigureAwait(false);
            if (!removed.Success)
                _logService.LogWarning("Could not remove the sign-in task: " + removed.ErrorMessage);
            return;
        }

        // A portable copy keeps its existing task; only unsafe locations lose one.
        if (_isPortable) return;
        var refusal = SignInTaskRefusal();
        if (refusal is not null)
        {
            _logService.LogWarning("Not updating the sign-in task: " + refusal.ErrorMessage);
            return;
        }

        var flags = ComposeSignInFlags(options.StartInTray, options.Reapply);
        // Compared as a whole string, so the flags must keep the order in which ComposeSignInFlags
        // builds them. The same flags in another order cause a rewrite.
        if (task is not null && task.Arguments.Trim() == flags) return;

        var result = await ApplySignInTaskAsync(options.StartInTray, options.Reapply).ConfigureAwait(false);
        if (!result.Success) _logService.LogWarning("Could not update the sign-in task: " + result.ErrorMessage);
    }

    /// <summary>Removes the pre-1.11 separate tasks once the combined one is writable.</summary>
    private async Task FoldOldSignInTasksAsync()
    {
        var tasks = await _scheduledTaskService.GetJaltanixTasksAsync().ConfigureAwait(false);
        if (!tasks.Any(t => t.Name is "Start Jaltanix in the tray" or "Re-apply the Jaltanix profile")) return;

        var options = await GetSignInOptionsAsync().ConfigureAwait(false);
        var result = await ApplySignInTaskAsync(options.StartInTray, options.Reapply).ConfigureAwait(false);
        if (!result.Success)
            _logService.LogWarning("Could not fold the old sign-in tasks into one: " + result.ErrorMessage);
    }

    // ---- mutual exclusion ----

    /// <summary>
    /// The kept apps are read and the installed ones removed under an exclusive lock, so
    /// two runs at once cannot undo each other. The file disappears on close, so a run
    /// that crashed cannot leave a lock behind.
    /// </summary>
    private FileStream? TryTakeGate()
    {
        try
        {
            Directory.CreateDirectory(_lockRoot);
            // FileShare.None makes this lock exclusive. A second run that opens the file while the
            // first holds it gets an IOException, and null comes back as "already running".
            // DeleteOnClose removes the file when the handle closes, so no stale lock is left for
            // the next run to trip over.
            return new FileStream(Path.Combine(_lockRoot, "keep-removed.lock"),
                FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None,
                bufferSize: 1, FileOptions.DeleteOnClose);
        }
        catch (IOException)
        {
            return null;
        }
        catch (UnauthorizedAccessException ex)
        {
            _logService.LogWarning("Keep removed apps cannot take its lock: " + ex.Message);
            return null;
        }
    }

    /// <summary>The kept list, resolved against the app catalog.</summary>
    private List<ItemDefinition> ResolveKeptItems()
    {
        var kept = new List<ItemDefinition>();
        foreach (var id in KeptIds())
        {
            // Resolved against the whole catalog, not the Bloatware category: an app
            // reinstalled from the Store is kept-removed exactly like a bundled one.
            if (Catalog.Value.TryGetValue(id, out var item)) kept.Add(item);
            else _logService.LogWarning("Ignoring '" + id + "' on the kept list: it is not in the app catalog");
        }
        return kept;
    }

    /// <summary>Removes what came back. Returns whether any removal failed.</summary>
    private async Task<bool> RemoveAsync(List<ItemDefinition> back, CancellationToken ct)
    {
        var anyFailed = false;

        // Items with a dedicated removal script run that script, once per script.
        foreach (var script in DedicatedRemovalScripts.OnePerScript(back))
        {
            var result = await _bloatRemovalService.ExecuteDedicatedScriptAsync(script, cancellationToken: ct)
                .ConfigureAwait(false);
            // Once a failure is seen, later successes cannot clear it.
            anyFailed |= result == RemovalOutcome.Failed;
        }

        // The items with no script of their own go through the bloat removal.
        var bundled = back.Where(item => item.RemovalScript is null).ToList();
        if (bundled.Count > 0)
        {
            var result = await _bloatRemovalService.ExecuteBloatRemovalAsync(bundled, cancellationToken: ct).ConfigureAwait(false);
            anyFailed |= result == RemovalOutcome.Failed;
        }

        return anyFailed;
    }

    internal void WriteStatus(string result, List<ItemDefinition> back)
    {
        _registry.SetValue(StatusKey, "LastCheck", DateTime.Now.ToString("o", CultureInfo.InvariantCulture), RegistryValueKind.String);
        _registry.SetValue(StatusKey, "LastResult", result, RegistryValueKind.String);
        if (back.Count > 0)
        {
            _registry.SetValue(StatusKey, "RemovedAgain", string.Join(';', back.Select(item => item.Id)), RegistryValueKind.String);
            _registry.SetValue(StatusKey, "LastRemovedAgain", DateTime.Now.ToString("o", CultureInfo.InvariantCulture), RegistryValueKind.String);
        }

        foreach (var item in back)
        {
            var key = item.Id + ReturnCountSuffix;
            // One increment per maintenance run in which the app was removed again. A first return
            // stores 1.
            var count = _registry.GetValue(StatusKey, key) is int c ? c : 0;
            _registry.SetValue(StatusKey, key, count + 1, RegistryValueKind.DWord);
        }
    }

    /// <summary>
    /// Null, empty or unreadable text gives null. RoundtripKind keeps the time kind that the "o"
    /// format wrote.
    /// </summary>
    private static DateTime? ParseDate(string? text) =>
        DateTime.TryParse(text, System.Globalization.CultureInfo.InvariantCulture,
            System.Globalization.DateTimeStyles.RoundtripKind, out var date) ? date : null;

    /// <summary>
    /// The app catalog, indexed by ID for the kept-apps maintenance. Two catalogs can
    /// carry one ID twice; the first one wins, rather than throwing on every run of Jaltanix.
    /// </summary>
    private static readonly Lazy<Dictionary<string, ItemDefinition>> Catalog = new(() =>
        ScriptMigrationService.CatalogItems.Value
            .GroupBy(item => item.Id, StringComparer.OrdinalIgnoreCase)
            .ToDictionary(group => group.Key, group => group.First(), StringComparer.OrdinalIgnoreCase));

    /// <summary>
    /// Every name a catalog item goes by → its display name, for naming what a pre-1.11
    /// script removed.
    /// </summary>
    private static readonly Lazy<Dictionary<string, string>> DisplayNames = new(() =>
    {
        var names = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (var item in Catalog.Value.Values)
        {
            foreach (var name in ScriptMigrationService.ItemNames(item))
                names.TryAdd(name, item.Name);
        }
        return names;
    });
}
