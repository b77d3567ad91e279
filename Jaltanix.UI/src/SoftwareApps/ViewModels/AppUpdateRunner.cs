using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Interfaces;

namespace Jaltanix.UI.Features.SoftwareApps.ViewModels;

/// <summary>
/// Updates each of the given apps in turn under one progress task. When a dialog service is given, any
/// app that is open is named in a dialog first and closed once the user confirms.
/// </summary>
internal static class AppUpdateRunner
{
    /// <returns>Whether the task was cancelled: false when it ran to the end - one update that failed is
    /// logged and moves to the next, not a reason to stop the rest.</returns>
    internal static async Task<bool> RunAsync(
        IReadOnlyList<AppItemViewModel> apps,
        IInstalledAppsService installedAppsService,
        ITaskProgressService progressService,
        ILocalizationService localization,
        ILogService logService,
        IDialogService? dialogService = null)
    {
        // Open apps are checked before the progress task starts, so the confirmation dialog never
        // appears under a running task.
        if (dialogService != null)
            await CloseOpenAppsAsync(apps, installedAppsService, dialogService, localization, logService);

        CancellationTokenSource? cancellation = null;
        try
        {
            // The returned source is what lets the user cancel; the token is checked before each
            // app and passed to each update.
            cancellation = progressService.StartTask(localization.GetString("Progress_Task_UpdatingApps"), false);
            var progress = progressService.CreateDetailedProgress();
            for (int index = 0; index < apps.Count; index++)
            {
                cancellation.Token.ThrowIfCancellationRequested();
                // A pending skip request passes over the current app without reporting or updating
                // it.
                if (progressService.ConsumeSkipNextRequest())
                    continue;
                var app = apps[index];
                // QueueCurrent is 1-based; with 3 apps, the second reports 2 of 3 and names the
                // third as next, and the last has no next name.
                progress.Report(new Jaltanix.Core.Features.Common.Models.TaskProgressDetail
                {
                    StatusText = localization.GetString("Progress_Updating", app.Name),
                    QueueTotal = apps.Count,
                    QueueCurrent = index + 1,
                    QueueNextItemName = index + 1 < apps.Count ? apps[index + 1].Name : null,
                });
                var result = await installedAppsService.UpdateAsync(app.Installed, cancellation.Token);
                // A failed result is only logged; the loop moves on to the next app.
                if (!result.Success)
                    logService.LogWarning($"Update of {app.Name} failed: {result.ErrorMessage}");
            }
        }
        catch (OperationCanceledException)
        {
            // Cancelling, failing or completing the task ends it, so the finally block only
            // completes a task still left running.
            progressService.CancelTask();
        }
        catch (Exception ex)
        {
            progressService.FailTask();
            logService.LogError("Error updating apps", ex);
        }
        finally
        {
            if (progressService.IsTaskRunning)
                progressService.CompleteTask();
        }

        // Stays false when StartTask threw before a source was returned, and also when the run
        // ended by an error rather than by cancellation.
        return cancellation?.IsCancellationRequested ?? false;
    }

    /// <summary>
    /// Names any of the apps that are open and closes them on confirmation; declining leaves them open
    /// and the update goes ahead.
    /// </summary>
    private static async Task CloseOpenAppsAsync(
        IReadOnlyList<AppItemViewModel> apps,
        IInstalledAppsService installedAppsService,
        IDialogService dialogService,
        ILocalizationService localization,
        ILogService logService)
    {
        try
        {
            var open = await installedAppsService.FindOpenAppsAsync(apps.Select(a => a.Installed).ToList());
            // With no open apps no dialog is shown.
            if (open.Length == 0)
                return;
            var names = string.Join(Environment.NewLine, open.Select(a => $"• {a.Name}"));
            var confirmation = await dialogService.ShowConfirmationAsync(new Jaltanix.Core.Features.Common.Models.ConfirmationRequest
            {
                Title = localization.GetString("AppUpdate_CloseOpenApps_Title"),
                Message = localization.GetString("AppUpdate_CloseOpenApps_Message", names),
                ConfirmButtonText = localization.GetString("AppUpdate_CloseOpenApps_Confirm"),
                CancelButtonText = localization.GetString("AppUpdate_CloseOpenApps_Cancel"),
            });
            // Declining skips closing only; the update still runs with the apps open.
            if (confirmation.Confirmed)
                await installedAppsService.CloseAsync(open);
        }
        catch (Exception ex)
        {
            // Best effort: if the check fails, the update still runs.
            logService.LogWarning($"Could not check for open apps before updating: {ex.Message}");
        }
    }
}
