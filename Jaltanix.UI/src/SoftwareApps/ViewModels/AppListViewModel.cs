using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using FluentIcons.Common;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Localization;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.UI.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Services;
using Jaltanix.UI.Features.Optimize.ViewModels;
using Jaltanix.UI.Features.SoftwareApps.Models;

namespace Jaltanix.UI.Features.SoftwareApps.ViewModels;

/// <summary>
/// One of the two app lists: the catalog's apps and the installed apps the catalog does not know,
/// grouped by category and marked from the installed-apps scan, with the select-all boxes and the
/// install, remove and update of the selected apps. In review mode it shows the imported config's
/// section for this list with its Apply / Don't apply choice.
/// </summary>
public abstract partial class AppListViewModel : ObservableObject, ISelectAllSource
{
    protected readonly IInstalledAppsService InstalledApps;
    protected readonly ITaskProgressService Progress;
    protected readonly ILocalizationService Localization;
    protected readonly ILogService Log;
    private readonly IAppInstallationService _installer;
    private readonly IDialogService _dialogs;
    private readonly IApplicationModeService? _mode;
    private readonly BuilderSelection? _builder;

    // Rows by id, kept across scans so a rescan marks the same instances the view already shows.
    private Dictionary<string, AppItemViewModel> _rows = new(StringComparer.OrdinalIgnoreCase);

    protected AppListViewModel(IInstalledAppsService installedApps, IAppInstallationService installer,
        ITaskProgressService progress, IDialogService dialogs, ILocalizationService localization, ILogService log,
        IApplicationModeService? mode, BuilderSelection? builder, IConfigReviewModeService? review)
    {
        _mode = mode;
        _builder = builder;
        InstalledApps = installedApps;
        _installer = installer;
        Progress = progress;
        _dialogs = dialogs;
        Localization = localization;
        Log = log;
        ReviewBanner = new SettingItemViewModel(IsWindowsAppsList ? nameof(JaltanixConfigFile.WindowsApps) : nameof(JaltanixConfigFile.ExternalApps), localization, log);
        if (review is null)
            return;
        review.ReviewModeChanged += (_, _) => ShowReview(review);
        review.DecisionsChanged += (_, _) => ShowReview(review);
        // Setting the choice from the review decides it again the same way, which the review ignores.
        ReviewBanner.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName is nameof(SettingItemViewModel.IsReviewActionApproved) or nameof(SettingItemViewModel.IsReviewActionRejected)
                && (ReviewBanner.IsReviewActionApproved || ReviewBanner.IsReviewActionRejected))
                review.Decide(ReviewBanner.SettingId, ReviewBanner.IsReviewActionApproved);
        };
        ShowReview(review);
    }

    /// <summary>The review banner of a setting card, here for the config's section of this list, named by the section.</summary>
    public SettingItemViewModel ReviewBanner { get; }

    /// <summary>What the config's section does to which apps (e.g. "Remove: Copilot, OneNote"), with the review's choice; out of review, nothing.</summary>
    private void ShowReview(IConfigReviewModeService review)
    {
        var apps = review.AppsOf(ReviewBanner.SettingId);
        ReviewBanner.ReviewActionMessage = apps.Count == 0 ? null
            : $"{Localization.GetString((IsWindowsAppsList ? LocKey.Review.ModeActionRemove : LocKey.Review.ModeActionInstall).Value)}: {string.Join(", ", apps)}";
        ReviewBanner.IsReviewActionApproved = review.DecisionOf(ReviewBanner.SettingId) == true;
        ReviewBanner.IsReviewActionRejected = review.DecisionOf(ReviewBanner.SettingId) == false;
    }

    /// <summary>The catalog's groups this list shows.</summary>
    protected abstract IReadOnlyList<ItemGroup> Groups { get; }

    /// <summary>Whether an installed app the catalog does not know belongs in this list.</summary>
    protected abstract bool Lists(InstalledApp app);

    /// <summary>Whether this is the Windows apps' list, whose removals the builder collects; the other list's installs it collects.</summary>
    protected abstract bool IsWindowsAppsList { get; }

    /// <summary>The shown name of one of the catalog's groups.</summary>
    protected virtual string SectionName(string group) => group;

    /// <summary>Removes one app; false when it failed.</summary>
    protected abstract Task<bool> RemoveAsync(AppItemViewModel app, IProgress<TaskProgressDetail> progress, CancellationToken cancellationToken);

    public bool IsInitialized { get; private set; }

    /// <summary>
    /// Reads both lists again after this page installed, removed or updated apps. The page sets it
    /// to the update monitor's refresh, so the tray's count follows; unset, this list reads again alone.
    /// </summary>
    public Func<Task>? RefreshAll { get; set; }

    public ObservableCollection<AppItemViewModel> Items { get; } = [];

    /// <summary>When a scan last read the available updates.</summary>
    public DateTime UpdatesReadUtc { get; private set; } = DateTime.MinValue;

    /// <summary>The rows by category, each ordered by <see cref="SortMode"/>.</summary>
    [ObservableProperty]
    private IReadOnlyList<AppCategory> _categories = [];

    [ObservableProperty]
    private AppSortMode _sortMode;

    partial void OnSortModeChanged(AppSortMode value) => Regroup();

    public async Task LoadItemsAsync()
    {
        await ScanAsync();
        IsInitialized = true;
    }

    /// <summary>
    /// Reads what is installed and marks the rows; true when the scan could also read the updates.
    /// </summary>
    protected async Task<bool> ScanAsync()
    {
        var definitions = Groups.SelectMany(group => group.Items).DistinctBy(item => item.Id).ToList();
        InstalledAppsScan scan;
        try
        {
            scan = await InstalledApps.GetInstalledAppsAsync(definitions, new StatusRules());
        }
        catch (Exception exception)
        {
            Log.LogError("Reading the installed apps failed", exception);
            return false;
        }

        var rows = new Dictionary<string, AppItemViewModel>(StringComparer.OrdinalIgnoreCase);
        AppItemViewModel Row(ItemDefinition definition, InstalledApp? app, bool installed)
        {
            var row = rows[definition.Id] = _rows.GetValueOrDefault(definition.Id) ?? Watch(new AppItemViewModel(definition));
            row.Installed = app;
            row.IsInstalled = installed || app is not null;
            return row;
        }

        List<AppItemViewModel> items =
        [
            .. definitions.Select(definition => Row(definition,
                scan.Apps.FirstOrDefault(app => app.CatalogId == definition.Id), scan.Status.GetValueOrDefault(definition.Id))),
            .. scan.Apps.Where(app => app.CatalogId is null && Lists(app)).DistinctBy(app => app.Key)
                .Select(app => Row(OtherInstalledItem.Create(app), app, true)),
        ];
        _rows = rows;
        Items.Clear();
        foreach (var item in items)
            Items.Add(item);
        if (scan.UpdatesKnown)
            UpdatesReadUtc = DateTime.UtcNow;
        Regroup();
        OnSelectionChanged();
        return scan.UpdatesKnown;
    }

    /// <summary>
    /// A catalog row falls in its catalog group, any other in its own group name; the catalog's
    /// groups come first, in their order.
    /// </summary>
    private void Regroup()
    {
        var groupOf = Groups.SelectMany(group => group.Items.Select(item => (item.Id, group.Name)))
            .DistinctBy(pair => pair.Id).ToDictionary(pair => pair.Id, pair => pair.Name, StringComparer.OrdinalIgnoreCase);
        List<AppCategory> rebuilt = [.. Items
            .GroupBy(row => groupOf.GetValueOrDefault(row.Definition.Id, row.Definition.GroupName))
            .Select(group => new AppCategory(group.Key, SectionName(group.Key), Icon.Apps, AppSortHelper.Order(group, SortMode).ToList()))];
        if (!AppCategory.SameLayout(Categories, rebuilt))
            Categories = rebuilt;
    }

    /// <summary>
    /// Updates the apps under one progress task, then reads their state again. Nothing starts
    /// while another task runs. With <paramref name="prompt"/>, open apps are named and closed first.
    /// </summary>
    public async Task<AppUpdateRun> UpdateAppsAsync(IReadOnlyList<AppItemViewModel> apps, bool prompt)
    {
        if (apps.Count == 0 || Progress.IsTaskRunning)
            return new AppUpdateRun(false, false, false);
        var cancelled = await AppUpdateRunner.RunAsync(apps, InstalledApps, Progress, Localization, Log, prompt ? _dialogs : null);
        return new AppUpdateRun(true, cancelled, await RescanAsync());
    }

    /// <summary>Reads what is installed afresh, not from the kept lists.</summary>
    protected Task<bool> RescanAsync()
    {
        InstalledApps.Invalidate();
        return ScanAsync();
    }

    private Task RefreshAfterChangeAsync() => RefreshAll?.Invoke() ?? RescanAsync();

    [RelayCommand]
    private Task InstallSelectedAsync()
    {
        if (CollectsForBuilder(windowsApps: false))
            return Task.CompletedTask;
        return RunEachAsync(IsWindowsAppsList ? "Progress_Task_InstallingWindowsApps" : "Progress_Task_InstallingExternalApps",
            Selected(row => !row.IsInstalled), async (row, progress, _) => (await _installer.InstallAppAsync(row.Definition, progress)).Success);
    }

    [RelayCommand]
    private async Task RemoveSelectedAsync()
    {
        if (CollectsForBuilder(windowsApps: true))
            return;
        var apps = Selected(row => row.IsInstalled);
        if (apps.Count == 0)
            return;
        var answer = await _dialogs.ShowConfirmationAsync(new ConfirmationRequest
        {
            Title = Localization.GetString("Apps_Remove_Title"),
            Message = Localization.GetString("Apps_Remove_Message", string.Join(Environment.NewLine, apps.Select(app => "• " + app.Name))),
        });
        if (answer.Confirmed)
            await RunEachAsync(IsWindowsAppsList ? "Progress_Task_RemovingApps" : "Progress_Task_UninstallingExternalApps", apps, RemoveAsync);
    }

    [RelayCommand]
    private async Task UpdateSelectedAsync()
    {
        var apps = Selected(row => row.HasUpdate);
        if (apps.Count == 0 || Progress.IsTaskRunning)
            return;
        await AppUpdateRunner.RunAsync(apps, InstalledApps, Progress, Localization, Log, _dialogs);
        await RefreshAfterChangeAsync();
    }

    /// <summary>
    /// In the builder an install or removal is collected into what it builds, not run on this PC:
    /// an install as an external app for the new PC, on the external apps' list only, and a removal
    /// as a Windows app, on the Windows apps' list only.
    /// </summary>
    private bool CollectsForBuilder(bool windowsApps)
    {
        if (_mode?.CurrentMode != JaltanixMode.Builder || _builder is null)
            return false;
        if (windowsApps == IsWindowsAppsList)
            _builder.ChooseApps(windowsApps, Selected(row => true).Select(row => windowsApps ? row.Definition : ForNewPc(row)).OfType<ItemDefinition>());
        return true;
    }

    /// <summary>
    /// A catalog app as it is; an installed program the catalog does not know by its package id,
    /// which --install-apps resolves. One without a package id cannot be installed there.
    /// </summary>
    private ItemDefinition? ForNewPc(AppItemViewModel row)
    {
        if (row.Installed is not { CatalogId: null } app)
            return row.Definition;
        if (OtherInstalledItem.PackageId(app) is { } id)
            return new ItemDefinition { Id = id, Name = row.Name, WinGetPackageId = app.WinGetId is { } winGet ? [winGet] : null };
        Log.LogWarning($"{row.Name} has no package id to install it by on the new PC; left out");
        return null;
    }

    private List<AppItemViewModel> Selected(Func<AppItemViewModel, bool> filter) => [.. Items.Where(row => row.IsSelected && filter(row))];

    /// <summary>
    /// Runs the job for each app in turn under one progress task (a skip passes over one, a cancel
    /// stops the rest), reads the installed state again and names the apps it failed for.
    /// </summary>
    private async Task RunEachAsync(string taskKey, IReadOnlyList<AppItemViewModel> apps,
        Func<AppItemViewModel, IProgress<TaskProgressDetail>, CancellationToken, Task<bool>> job)
    {
        if (apps.Count == 0 || Progress.IsTaskRunning)
            return;
        List<string> failed = [];
        var cancellation = Progress.StartTask(Localization.GetString(taskKey), false);
        try
        {
            foreach (var app in apps)
            {
                cancellation.Token.ThrowIfCancellationRequested();
                if (!Progress.ConsumeSkipNextRequest() && !await job(app, Progress.CreateDetailedProgress(), cancellation.Token))
                    failed.Add(app.Name);
            }
            Progress.CompleteTask();
        }
        catch (OperationCanceledException)
        {
            Progress.CancelTask();
        }
        catch (Exception exception)
        {
            Progress.FailTask();
            Log.LogError($"{Localization.GetString(taskKey)} failed", exception);
        }

        await RefreshAfterChangeAsync();
        if (failed.Count > 0)
            await _dialogs.ShowErrorAsync(Localization.GetString("Apps_Failed_Message", string.Join(", ", failed)));
    }

    // ---- the select-all bar ----

    public string SelectAllLabel => Localization.GetString("Common_SelectAll");
    public string SelectAllInstalledLabel => Localization.GetString("Common_SelectAll_Installed");
    public string SelectAllNotInstalledLabel => Localization.GetString("Common_SelectAll_NotInstalled");
    public string SelectAllWithUpdatesLabel => Localization.GetString("Common_SelectAll_WithUpdates");

    public bool IsAllSelected => SelectAllRows.AreAllSelected(Items);
    public bool IsAllSelectedInstalled => SelectAllRows.AreAllSelected(Items.Where(row => row.IsInstalled));
    public bool IsAllSelectedNotInstalled => SelectAllRows.AreAllSelected(Items.Where(row => !row.IsInstalled));
    public bool IsAllSelectedWithUpdates => SelectAllRows.AreAllSelected(Items.Where(row => row.HasUpdate));
    public bool HasUpdates => Items.Any(row => row.HasUpdate);

    [RelayCommand]
    private void ToggleSelectAll() => SelectAllRows.Toggle(Items);

    [RelayCommand]
    private void ToggleSelectAllInstalled() => SelectAllRows.Toggle(Items.Where(row => row.IsInstalled));

    [RelayCommand]
    private void ToggleSelectAllNotInstalled() => SelectAllRows.Toggle(Items.Where(row => !row.IsInstalled));

    [RelayCommand]
    private void ToggleSelectAllWithUpdates() => SelectAllRows.Toggle(Items.Where(row => row.HasUpdate));

    ICommand ISelectAllSource.ToggleSelectAllCommand => ToggleSelectAllCommand;
    ICommand ISelectAllSource.ToggleSelectAllInstalledCommand => ToggleSelectAllInstalledCommand;
    ICommand ISelectAllSource.ToggleSelectAllNotInstalledCommand => ToggleSelectAllNotInstalledCommand;
    ICommand ISelectAllSource.ToggleSelectAllWithUpdatesCommand => ToggleSelectAllWithUpdatesCommand;

    private AppItemViewModel Watch(AppItemViewModel row)
    {
        row.PropertyChanged += (_, _) => OnSelectionChanged();
        return row;
    }

    private void OnSelectionChanged()
    {
        foreach (var name in (string[])[nameof(IsAllSelected), nameof(IsAllSelectedInstalled), nameof(IsAllSelectedNotInstalled), nameof(IsAllSelectedWithUpdates), nameof(HasUpdates)])
            OnPropertyChanged(name);
    }
}
