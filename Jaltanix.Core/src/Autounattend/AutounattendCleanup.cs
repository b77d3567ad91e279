using Jaltanix.Core.Features.Common.Localization;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Core.Features.WimUtil.Models;

namespace Jaltanix.Core.Features.Autounattend;

/// <summary>
/// The one reading of "Clean up the image" for an autounattend build: a single two-state setting,
/// plus the boxes that choose what the cleanup covers.
/// </summary>
public static class AutounattendCleanup
{
    /// <summary>
    /// Wanted compares against Enabled while the five boxes compare against Checked, so the card
    /// and the boxes must keep those label kinds.
    /// </summary>
    public const string SettingId = "autounattend-cleanup";

    /// <summary>
    /// The one answer the card gives for being on.
    /// Read from the shared set rather than taken from a flag the card keeps beside it, so the editor,
    /// the pipeline that runs the cleanup and the summary that announces it all resolve through the same
    /// call and cannot drift apart.
    /// </summary>
    public static bool Wanted(SelectionSet set) => set.StateOf(SettingId)?.Label == LocKey.Common.Enabled;

    /// <summary>
    /// The options the pipeline runs — each of the five boxes straight through and nothing else.
    /// </summary>
    public static ImageCleanupOptions Options(SelectionSet set) => new(
        Ticked(set, "autounattend-cleanup-old-components"),
        Ticked(set, "autounattend-cleanup-update-downloads"),
        Ticked(set, "autounattend-cleanup-servicing-logs"),
        Ticked(set, "autounattend-cleanup-temp-files"),
        Ticked(set, "autounattend-cleanup-crash-reports"));

    /// <summary>
    /// Only the Checked label counts; a missing setting or any other state reads as unticked.
    /// </summary>
    private static bool Ticked(SelectionSet set, string settingId) => set.StateOf(settingId)?.Label == LocKey.Common.Checked;
}
