using System.Threading.Tasks;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.UI.Features.Common.Services;

/// <summary>
/// Asks before leaving a mode where unsaved work would be lost: a builder with changes, or
/// install mode.
/// </summary>
public static class ModeSwitchConfirmation
{
    /// <summary>
    /// Returns true without a dialog when nothing would be lost; otherwise returns the user's
    /// choice.
    /// </summary>
    public static async Task<bool> ConfirmLeavingAsync(
        IApplicationModeService mode,
        IDialogService dialogs,
        ILocalizationService localization)
    {
        if (!DiscardsWork(mode))
            return true;

        var confirmation = new ConfirmationRequest
        {
            Message = localization.GetStringOrDefault("Mode_Switch_Confirmation",
                // Fallback when the key is missing from the loaded localization file.
                "Switch mode? Your unsaved progress in this mode will be discarded. Nothing was applied to your system."),
            Title = localization.GetStringOrDefault("Mode_Switch_Confirmation_Title", "Switch Mode"),
        };

        return (await dialogs.ShowConfirmationAsync(confirmation)).Confirmed;
    }

    /// <summary>
    /// Same condition as <see cref="ConfirmLeavingAsync"/>. Returns the warning text, or null
    /// when nothing would be lost.
    /// </summary>
    public static string? DiscardWarning(IApplicationModeService mode, ILocalizationService localization) =>
        DiscardsWork(mode) ? localization.GetString("Dialog_ModeEntry_Discards") : null;

    /// <summary>
    /// &amp;&amp; binds tighter than ||. Install mode always counts as discarding work, and Builder
    /// mode only counts when it has changes.
    /// </summary>
    private static bool DiscardsWork(IApplicationModeService mode) =>
        mode.CurrentMode == JaltanixMode.Builder && mode.HasBuilderChanges
        || mode.CurrentMode == JaltanixMode.Install;
}
