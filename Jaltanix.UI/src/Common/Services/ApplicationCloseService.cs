using Microsoft.UI.Xaml;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.UI.Features.Common.Interfaces;

namespace Jaltanix.UI.Features.Common.Services;

/// <summary>
/// Ends the program by closing its main window, which ends the app. Call on the UI thread.
/// </summary>
public sealed class ApplicationCloseService(
    Window window,
    ITaskProgressService taskProgress,
    IDialogService dialogs,
    ILocalizationService localization,
    ISupportAskSchedule supportAsk,
    ILogService logService) : IApplicationCloseService
{
    /// <summary>
    /// Whether the support ask is due. A schedule that cannot be read counts as not due, so an
    /// exit never fails on it. Static for the tray process, which has no window to ask in.
    /// </summary>
    public static async Task<bool> AskIsDueAsync(ISupportAskSchedule schedule, ILogService logService)
    {
        try
        {
            return await schedule.ShouldAskOnExitAsync();
        }
        catch (Exception exception)
        {
            logService.LogWarning("Could not read when to ask for support: " + exception.Message);
            return false;
        }
    }

    public Task ExitAsync()
    {
        logService.LogInformation("Exiting");
        window.Close();
        return Task.CompletedTask;
    }

    /// <summary>Nothing is running and no window is on screen to ask in, so this is a plain exit.</summary>
    public Task ExitWithoutWindowAsync() => ExitAsync();

    public async Task<OperationResult> CheckOperationsAndCloseAsync()
    {
        if (taskProgress.IsTaskRunning)
        {
            var answer = await dialogs.ShowConfirmationAsync(new ConfirmationRequest
            {
                Title = localization.GetString("Dialog_CloseWhileRunning_Title"),
                Message = localization.GetString("Dialog_CloseWhileRunning_Message"),
                ConfirmButtonText = localization.GetString("Menu_CloseJaltanix"),
            });
            if (!answer.Confirmed)
                return OperationResult.Failed("The close was called off.");
            taskProgress.CancelTask();
        }

        if (await AskIsDueAsync(supportAsk, logService))
        {
            // Marked before it shows, so a crash in the dialog does not ask again next time.
            await supportAsk.MarkAskedAsync();
            await dialogs.ShowInformationAsync(localization.GetString("Support_Message"), localization.GetString("Support_Title"));
        }

        await ExitAsync();
        return OperationResult.Succeeded();
    }
}
