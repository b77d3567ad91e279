using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Catalogs;
using Jaltanix.Core.Features.SoftwareApps.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.UI.Helpers;

namespace Jaltanix.UI.Features.SoftwareApps.Services;

/// <summary>
/// The install an answer file starts on a new PC: the external apps of --install-apps with the
/// options of --install-options, then the staged installers of --install-folder, under one
/// progress task.
/// </summary>
public sealed class LaunchAppInstaller(IAppInstallationService installer, IStagedAppInstaller stagedApps,
    IInstallOptionsService installOptions, ITaskProgressService progress, ILocalizationService localization, ILogService log)
{
    /// <summary>
    /// An id is a catalog app's, or a picked package's (winget-, choco-, msstore-); one that is
    /// neither is logged and skipped.
    /// </summary>
    /// <returns>The ids and installers that did not install.</returns>
    public async Task<IReadOnlyList<string>> RunAsync(LaunchOptions options)
    {
        var catalog = ExternalAppDefinitions.GetExternalApps().Items;
        List<string> failed = [];
        if (options.InstallOptions is { } store)
            installOptions.BeginSession(store);
        var cancellation = progress.StartTask(localization.GetString("Progress_Task_InstallingExternalApps"), false);
        try
        {
            foreach (var id in options.InstallApps)
            {
                cancellation.Token.ThrowIfCancellationRequested();
                if ((catalog.FirstOrDefault(app => app.Id == id) ?? PackageSearchItem.FromId(id)) is not { } app)
                {
                    log.LogWarning($"--install-apps: no app has the id '{id}'; skipped");
                    failed.Add(id);
                }
                else if (await installer.InstallOnNewPcAsync(app, progress.CreateDetailedProgress()) is { Success: false } result)
                {
                    log.LogWarning($"--install-apps: {app.Name} did not install: {result.ErrorMessage}");
                    failed.Add(id);
                }
            }

            if (options.InstallFolder is { } folder)
            {
                foreach (var staged in stagedApps.FindAll(folder))
                {
                    if (!await stagedApps.InstallAsync(staged, progress.CreateDetailedProgress(), cancellation.Token))
                        failed.Add(staged.Name);
                }
            }
            progress.CompleteTask();
        }
        catch (OperationCanceledException)
        {
            progress.CancelTask();
        }
        finally
        {
            installOptions.EndSession();
        }
        return failed;
    }
}
