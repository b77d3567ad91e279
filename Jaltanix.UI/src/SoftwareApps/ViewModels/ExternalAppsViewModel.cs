/*
 * Fills the shared app list with the external-app catalog and, of the installed apps the catalog
 * does not know, programs only; installs and updates run through the base class, and removals go
 * through the uninstall service. Since this is not the Windows apps' list, the builder collects
 * installs from it, while a removal here in builder mode chooses nothing and runs nothing.
 */
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Catalogs;
using Jaltanix.Core.Features.SoftwareApps.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.UI.Features.Common.Services;

namespace Jaltanix.UI.Features.SoftwareApps.ViewModels;

/// <summary>The desktop apps: the catalog's, and the installed programs it does not know.</summary>
public sealed class ExternalAppsViewModel(IInstalledAppsService installedApps, IAppInstallationService installer,
    IExternalAppUninstallService uninstaller, ITaskProgressService progress, IDialogService dialogs,
    ILocalizationService localization, ILogService log,
    IApplicationModeService? mode = null, BuilderSelection? builder = null, IConfigReviewModeService? review = null)
    : AppListViewModel(installedApps, installer, progress, dialogs, localization, log, mode, builder, review)
{
    protected override IReadOnlyList<ItemGroup> Groups { get; } = [ExternalAppDefinitions.GetExternalApps()];

    /// <summary>
    /// Store apps fall to the Windows apps' list, whose Lists takes StoreApp instead.
    /// </summary>
    protected override bool Lists(InstalledApp app) => app.Kind == InstalledAppKind.Program;

    protected override bool IsWindowsAppsList => false;

    /// <summary>Reads the installed programs and their updates afresh; false when the updates could not be read.</summary>
    public Task<bool> RefreshInstalledAppsAsync() => RescanAsync();

    /// <summary>
    /// The uninstaller gets the row's definition with the task's progress and token; any result
    /// without Success counts the app as failed in the base class's report.
    /// </summary>
    protected override async Task<bool> RemoveAsync(AppItemViewModel app, IProgress<TaskProgressDetail> progress, CancellationToken cancellationToken) =>
        (await uninstaller.UninstallAsync(app.Definition, progress, cancellationToken)).Success;
}
