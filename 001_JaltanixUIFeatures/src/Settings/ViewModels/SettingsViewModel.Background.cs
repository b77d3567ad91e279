using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Localization;
using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.UI.Features.Settings.ViewModels;

/// <summary>
/// Keep removed apps and the removal tasks, through the background task service. The list under
/// the switch holds, in order: the mode, the script folder's protection, then the kept apps
/// (Jaltanix mode) or the removal tasks (Scripts mode).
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
            if (kept.Count == 0)
                rows.Add(new EmptyListRow(Text(LocKey.BackgroundTasks.EmptyMessage), Text(LocKey.BackgroundTasks.EmptyOpen),
                    new RelayCommand(() => Get<MainWindow>().Select("SoftwareApps"))));
            rows.AddRange(kept.Select(app => KeptAppRow(app, tasks)));
        }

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
            TaskStatus: Text(state.Enabled switch
            {
                true => LocKey.BackgroundTasks.HealthActive,
                false => LocKey.BackgroundTasks.HealthTaskDisabled,
                null => LocKey.BackgroundTasks.HealthNoTask,
            }),
            ScriptStatus: Text(state.ScriptExists ? LocKey.BackgroundTasks.ScriptPresent : LocKey.BackgroundTasks.ScriptMissing),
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
