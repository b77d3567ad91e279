using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Localization;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.UI.Features.Common.Interfaces;

namespace Jaltanix.UI.Features.Settings.ViewModels;

/// <summary>
/// Keep removed apps and the removal tasks, through the background task service. The list under
/// the switch holds, in order: the mode, the script folder's protection, then the last check and
/// the kept apps (Jaltanix mode) or the removal tasks (Scripts mode), then the Edge link repair and
/// Jaltanix's other tasks.
/// </summary>
public sealed partial class SettingsViewModel
{
    public string BackgroundTasksLabel => Text(LocKey.BackgroundTasks.Label);
    public string KeepRemovedHeader => Text(LocKey.BackgroundTasks.KeepRemovedTitle);
    public string KeepRemovedDescription => Text(LocKey.BackgroundTasks.KeepRemovedDescription);
    public string ModeHeader => Text(LocKey.BackgroundTasks.ModeTitle);
    public string ModeDescription => Text(SelectedModeOption?.Value is KeepRemovedMode.Script
        ? LocKey.BackgroundTasks.ModeScriptsDescription : LocKey.BackgroundTasks.ModeJaltanixDescription);

    public ObservableCollection<object> KeepRemovedChildren { get; } = [];

    public ObservableCollection<ComboBoxDisplayOption> ModeOptions { get; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ModeDescription))]
    private ComboBoxDisplayOption? _selectedModeOption;

    [ObservableProperty]
    private bool _keepRemovedEnabled;

    partial void OnSelectedModeOptionChanged(ComboBoxDisplayOption? value)
    {
        if (_quiet || value?.Value is not KeepRemovedMode mode)
            return;
        var tasks = Get<IBackgroundTaskService>();
        RunAsync(() => tasks.SetModeAsync(mode), mode == KeepRemovedMode.Script
            ? (LocKey.BackgroundTasks.ModeToScriptsTitle, Text(LocKey.BackgroundTasks.ModeToScriptsMessage))
            : (LocKey.BackgroundTasks.ModeToJaltanixTitle, Text(LocKey.BackgroundTasks.ModeToJaltanixMessage))).FireAndForget(Log);
    }

    partial void OnKeepRemovedEnabledChanged(bool value)
    {
        if (_quiet)
            return;
        var tasks = Get<IBackgroundTaskService>();
        RunAsync(() => tasks.SetKeepRemovedOnAsync(value),
            value ? null : (LocKey.BackgroundTasks.TurnOffTitle, Text(LocKey.BackgroundTasks.TurnOffMessage))).FireAndForget(Log);
    }

    private async Task RefreshBackgroundAsync(IBackgroundTaskService tasks)
    {
        var mode = tasks.GetMode();
        var enabled = await tasks.IsKeepRemovedOnAsync();
        var rows = new List<object>
        {
            new ModeRow(this, Enabled: true),
            await tasks.IsTaskSafetyOkAsync()
                ? new FolderSafeRow(Text(LocKey.BackgroundTasks.SafetyProtected))
                : new FolderUnsafeRow(Text(LocKey.BackgroundTasks.SafetyNeedsRepair), Text(LocKey.BackgroundTasks.SafetyProtect),
                    Command(() => tasks.RepairTaskSafetyAsync())),
        };
        if (mode == KeepRemovedMode.Script)
        {
            rows.AddRange((await tasks.GetRemovalTasksAsync()).Select(state => RemovalTaskRow(state, tasks)));
        }
        else
        {
            var kept = tasks.GetKeptApps();
            rows.Add(StatusRow(tasks.GetStatus(), kept, (await tasks.GetSignInOptionsAsync()).Maintain, tasks));
            if (kept.Count == 0)
                rows.Add(new EmptyListRow(Text(LocKey.BackgroundTasks.EmptyMessage), Text(LocKey.BackgroundTasks.EmptyOpen),
                    new RelayCommand(() => Get<MainWindow>().Select("SoftwareApps"))));
            rows.AddRange(kept.Select(app => KeptAppRow(app, tasks)));
        }
        if (await tasks.GetEdgeRedirectAsync() is { } redirect)
            rows.Add(EdgeRedirectRow(redirect));
        rows.AddRange((await tasks.GetOtherTasksAsync()).Select(OtherTaskRow));

        Quietly(() =>
        {
            SelectedModeOption = Pick(ModeOptions, mode);
            KeepRemovedEnabled = enabled;
        });
        KeepRemovedChildren.Clear();
        foreach (var row in rows)
            KeepRemovedChildren.Add(row);
    }

    /// <summary>
    /// A removal task as Task Scheduler and the disk show it. Only a registered task can be switched
    /// on or off; a missing task or a missing script can be repaired; any listed task can be removed.
    /// </summary>
    internal CategoryRow RemovalTaskRow(RemovalTaskState state, IBackgroundTaskService tasks)
    {
        var registered = state.Enabled is not null;
        return new CategoryRow(
            Category: state.Name,
            Title: _localization.GetString("BackgroundTasks_Card_" + state.Name),
            Detail: state.Items.Count == 0 ? string.Empty : Text(LocKey.BackgroundTasks.Removes, string.Join(", ", state.Items)),
            Icon: string.Empty,
            IconPack: string.Empty,
            TaskStatus: TaskHealth(state),
            ScriptStatus: ScriptHealth(state),
            ScriptPresent: state.ScriptExists,
            Active: state.Enabled == true,
            ActionsText: Text(LocKey.BackgroundTasks.TaskActions),
            EnableTask: registered ? state.Enabled != true : null,
            ToggleText: Text(state.Enabled == true ? LocKey.BackgroundTasks.DisableTask : LocKey.BackgroundTasks.EnableTask),
            Toggle: registered ? Command(() => tasks.SetBackgroundTaskEnabledAsync(state.Name, state.Enabled != true)) : null,
            RepairText: Text(LocKey.BackgroundTasks.Repair),
            Repair: state.Health == RemovalTaskHealth.Registered ? null : Command(() => tasks.RepairRemovalTaskAsync(state.Name)),
            RemoveText: Text(LocKey.BackgroundTasks.RemoveTaskAndScript),
            Remove: Command(() => tasks.RemoveRemovalTaskAsync(state.Name),
                (LocKey.BackgroundTasks.RemoveTaskAndScriptTitle, Text(LocKey.BackgroundTasks.RemoveTaskAndScriptMessage))));
    }

    private string TaskHealth(RemovalTaskState state) => Text(state.Enabled switch
    {
        true => LocKey.BackgroundTasks.HealthActive,
        false => LocKey.BackgroundTasks.HealthTaskDisabled,
        null => LocKey.BackgroundTasks.HealthNoTask,
    });

    private string ScriptHealth(RemovalTaskState state) =>
        Text(state.ScriptExists ? LocKey.BackgroundTasks.ScriptPresent : LocKey.BackgroundTasks.ScriptMissing);

    /// <summary>
    /// The last maintenance pass (GetStatus): when it ran, what it found, which apps it removed again
    /// and when; "check now" runs a pass.
    /// </summary>
    internal TaskRow StatusRow(KeepRemovedStatus status, IReadOnlyList<KeptApp> kept, bool checksAtSignIn, IBackgroundTaskService tasks)
    {
        var lines = new List<string>();
        if (status.LastResult.Length > 0)
            lines.Add(_localization.GetString("BackgroundTasks_Result_" + status.LastResult));
        if (status.RemovedAgain.Count > 0 && status.LastRemovedAgain is { } putBack)
            lines.Add(Text(LocKey.BackgroundTasks.LastPutBack, putBack.ToString("g"), string.Join(", ",
                status.RemovedAgain.Select(id => kept.FirstOrDefault(app => app.Id.Equals(id, StringComparison.OrdinalIgnoreCase))?.Name ?? id))));
        if (checksAtSignIn)
            lines.Add(Text(LocKey.BackgroundTasks.ChecksAtSignIn));
        return new TaskRow(
            status.LastCheck is { } at ? Text(LocKey.BackgroundTasks.LastCheck, at.ToString("g")) : Text(LocKey.BackgroundTasks.LastCheckNever),
            string.Join(" ", lines),
            Text(LocKey.BackgroundTasks.CheckNow),
            Command(async () =>
            {
                // Off the UI thread: the pass reads the folder's permissions and the installed apps first.
                await Task.Run(() => tasks.MaintainAsync());
                return OperationResult.Succeeded();
            }));
    }

    /// <summary>The Edge link repair task. Jaltanix puts it back at each start, so the row offers no actions.</summary>
    internal CategoryRow EdgeRedirectRow(RemovalTaskState state) => new(
        Category: state.Name,
        Title: Text(LocKey.BackgroundTasks.RedirectTitle),
        Detail: Text(state.ScriptExists ? LocKey.BackgroundTasks.RedirectDetails : LocKey.BackgroundTasks.RedirectFilesMissing),
        Icon: string.Empty,
        IconPack: string.Empty,
        TaskStatus: TaskHealth(state),
        ScriptStatus: ScriptHealth(state),
        ScriptPresent: state.ScriptExists,
        Active: state.Enabled == true);

    /// <summary>Another task of Jaltanix's: whom it runs as and how its last run went; one that is switched off is dimmed.</summary>
    internal TaskRow OtherTaskRow(JaltanixTaskInfo task)
    {
        // 0x41301 is Task Scheduler's "the task is running".
        var lastRun = task.LastResult == 0x41301 ? Text(LocKey.BackgroundTasks.TaskRunning)
            : task.LastRun is not { } ran ? Text(LocKey.BackgroundTasks.TaskNeverRan)
            : Text(LocKey.BackgroundTasks.TaskLastRun, ran.ToString("g")) + task.LastResult switch
            {
                null => string.Empty,
                0 => " " + Text(LocKey.BackgroundTasks.TaskSucceeded),
                var code => " " + Text(LocKey.BackgroundTasks.TaskFailed, code),
            };
        return new TaskRow(task.Name, Text(LocKey.BackgroundTasks.RunsAs, task.RunsAs) + " " + lastRun, string.Empty, null!,
            Opacity: task.Enabled ? 1d : 0.5d);
    }

    private IBackgroundTaskService? _maintenanceWatched;

    /// <summary>A pass run from anywhere in this process (the tray, --maintain, check now) shows here when it ends.</summary>
    private void WatchMaintenance(IBackgroundTaskService tasks)
    {
        if (_maintenanceWatched is not null)
            return;
        _maintenanceWatched = tasks;
        tasks.Maintained += OnMaintained;
    }

    /// <summary>The page is left: the service lets go of it.</summary>
    public void StopWatching()
    {
        if (_maintenanceWatched is { } tasks)
            tasks.Maintained -= OnMaintained;
        _maintenanceWatched = null;
    }

    // Raised on the thread the pass ended on.
    private void OnMaintained(object? sender, EventArgs e) =>
        Get<IDispatcherService>().RunOnUIThread(() => RefreshBackgroundAsync(Get<IBackgroundTaskService>()).FireAndForget(Log));

    /// <summary>An app on the kept list: when it was kept, how often it came back, and stopping keeping it.</summary>
    internal TaskRow KeptAppRow(KeptApp app, IBackgroundTaskService tasks)
    {
        var detail = app.KeptOn is { } keptOn ? Text(LocKey.BackgroundTasks.RemovedOn, keptOn.ToShortDateString()) : string.Empty;
        if (app.ReturnCount > 0)
            detail += " " + Text(LocKey.BackgroundTasks.KeptAppReturned, app.ReturnCount);
        return new TaskRow(app.Name, detail.Trim(), Text(LocKey.BackgroundTasks.StopKeeping), Command(() =>
            {
                tasks.RemoveKeptApp(app.Id);
                return Task.FromResult(OperationResult.Succeeded());
            },
            (LocKey.BackgroundTasks.StopKeepingTitle, Text(LocKey.BackgroundTasks.StopKeepingMessage, app.Name))));
    }

    private IAsyncRelayCommand Command(Func<Task<OperationResult>> action, (LocKey Title, string Message)? confirm = null) =>
        new AsyncRelayCommand(() => RunAsync(action, confirm));

    /// <summary>Runs one background-task action, says why it failed, and reads the list again either way.</summary>
    private async Task RunAsync(Func<Task<OperationResult>> action, (LocKey Title, string Message)? confirm)
    {
        var tasks = Get<IBackgroundTaskService>();
        if (confirm is not { } question || await ConfirmAsync(question.Title, question.Message))
        {
            var result = await action();
            if (!result.Success)
                await Get<IDialogService>().ShowErrorAsync(result.ErrorMessage ?? string.Empty);
        }
        await RefreshBackgroundAsync(tasks);
    }
}
