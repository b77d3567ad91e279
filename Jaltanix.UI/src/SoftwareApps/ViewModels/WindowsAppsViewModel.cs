using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Catalogs;
using Jaltanix.Core.Features.SoftwareApps.Enums;
using Jaltanix.Core.Features.SoftwareApps.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.Core.Features.SoftwareApps.Utilities;
using Jaltanix.UI.Features.Common.Services;

namespace Jaltanix.UI.Features.SoftwareApps.ViewModels;

/// <summary>
/// The Windows apps, capabilities and optional features of the catalog, and the installed Store
/// apps it does not know; they are removed by the removal scripts.
/// </summary>
public sealed class WindowsAppsViewModel(IInstalledAppsService installedApps, IAppInstallationService installer,
    IBloatRemovalService bloatRemoval, IBackgroundTaskService backgroundTasks, ITaskProgressService progress, IDialogService dialogs,
    ILocalizationService localization, ILogService log,
    IApplicationModeService? mode = null, BuilderSelection? builder = null, IConfigReviewModeService? review = null)
    : AppListViewModel(installedApps, installer, progress, dialogs, localization, log, mode, builder, review)
{
    protected override IReadOnlyList<ItemGroup> Groups { get; } =
    [
        WindowsAppDefinitions.GetWindowsApps(),
        CapabilityDefinitions.GetWindowsCapabilities(),
        OptionalFeatureDefinitions.GetWindowsOptionalFeatures(),
    ];

    private static readonly Dictionary<string, string> SectionKeys = new()
    {
        [WindowsAppDefinitions.GetWindowsApps().Name] = "WindowsApps_Section_Apps",
        [CapabilityDefinitions.GetWindowsCapabilities().Name] = "WindowsApps_Section_Capabilities",
        [OptionalFeatureDefinitions.GetWindowsOptionalFeatures().Name] = "WindowsApps_Section_OptionalFeatures",
    };

    protected override bool Lists(InstalledApp app) => app.Kind == InstalledAppKind.StoreApp;

    protected override bool IsWindowsAppsList => true;

    protected override string SectionName(string group) =>
        SectionKeys.TryGetValue(group, out var key) ? Localization.GetString(key) : group;

    /// <summary>Reads the installed apps and the Store apps' updates afresh; false when the updates could not be read.</summary>
    public Task<bool> RefreshUpdatesAsync() => RescanAsync();

    protected override Task<bool> RemoveAsync(AppItemViewModel app, IProgress<TaskProgressDetail> progress, CancellationToken cancellationToken)
    {
        progress.Report(new TaskProgressDetail { StatusText = Localization.GetString("Progress_Uninstalling", app.Name), IsActive = true, IsIndeterminate = true });
        return RemoveAppAsync(app.Definition, bloatRemoval, backgroundTasks, cancellationToken);
    }

    /// <summary>
    /// An app with a removal script of its own runs it; the rest go through the shared removal. A
    /// removed app is kept removed from then on (the kept list that --maintain works through).
    /// A reviewed config's removals take the same way.
    /// </summary>
    internal static async Task<bool> RemoveAppAsync(ItemDefinition app, IBloatRemovalService bloatRemoval,
        IBackgroundTaskService backgroundTasks, CancellationToken cancellationToken = default)
    {
        var outcome = DedicatedRemovalScripts.OnePerScript([app]).FirstOrDefault() is { } script
            ? await bloatRemoval.ExecuteDedicatedScriptAsync(script, cancellationToken)
            : await bloatRemoval.ExecuteBloatRemovalAsync([app], cancellationToken);
        if (outcome == RemovalOutcome.Failed)
            return false;
        await backgroundTasks.AddKeptAppsAsync([app.Id]);
        return true;
    }
}
