using System.Collections.Generic;
using System.IO;
using System.Linq;
using Jaltanix.Core.Features.Common.Localization;
using Jaltanix.Core.Features.Common.Selections;

namespace Jaltanix.Core.Features.WimUtil.Models
{
    /// <summary>
    /// One installer the Windows build copies onto its install media.
    /// </summary>
    public sealed record OwnInstaller(string FilePath, string SilentSwitches)
    {
        /// <summary>The setting whose value is the enumerated installer list.</summary>
        public const string SettingId = "autounattend-own-installers";

        /// <summary>
        /// The setting whose checked state asks for the installers to be staged onto the media.
        /// </summary>
        public const string StageAppsId = "autounattend-stage-apps";

        /// <summary>
        /// The enumerated installers. Yields an empty list when the desktop-shortcut setting is on
        /// its first option or when no installer list is set; rows that are not usable installers
        /// are skipped.
        /// </summary>
        public static IReadOnlyList<OwnInstaller> From(SelectionSet set)
        {
            // An unset desktop-shortcut setting gives a null label, which never matches the first
            // option, so the list is still read.
            var state = set.StateOf("autounattend-desktop-shortcut")?.Label;
            if (state == LocKey.Setting.AutounattendDesktopShortcut.Option0) return [];

            // A missing value, or one that is not a list, gives no installers.
            if (set.Value(SettingId) is not ChoiceValue.List value) return [];

            // Missing "file" or "switches" keys become empty strings. Trimming happens before the
            // filter, so a padded path still qualifies and a whitespace-only path is dropped.
            // Rejected rows are skipped rather than reported, duplicates are kept, and row order
            // is preserved.
            return [.. value.Rows
                .Select(row => new OwnInstaller(
                    row.Values.GetValueOrDefault("file", string.Empty).Trim(),
                    row.Values.GetValueOrDefault("switches", string.Empty).Trim()))
                .Where(IsInstaller)];
        }

        /// <summary>Whether Windows is asked to stage the installers onto the media.</summary>
        public static bool StagesApps(SelectionSet set)
            => set.StateOf(StageAppsId)?.Label == LocKey.Common.Checked;

        /// <summary>
        /// Accepts only an absolute path to a .exe/.msi.
        /// </summary>
        private static bool IsInstaller(OwnInstaller installer)
            => installer.FilePath is { Length: > 0 } file
               && Path.IsPathFullyQualified(file)
               && Path.GetExtension(file) is { } extension
               && (extension.Equals(".exe", System.StringComparison.OrdinalIgnoreCase)
                   || extension.Equals(".msi", System.StringComparison.OrdinalIgnoreCase));
    }
}
