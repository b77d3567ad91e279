/*
 * Sets the desktop-shortcut setting to install automatically whenever the selection installs apps
 * or keeps removed Windows apps. Enforce checks the two predicates, finds the setting in the
 * catalog, and swaps any existing choice for it with the required option.
 */
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Localization;
using Jaltanix.Core.Features.Common.Selections;

namespace Jaltanix.Core.Features.Autounattend;

public static class JaltanixOnNewPc
{
    public const string SettingId = "autounattend-desktop-shortcut";
    public const string KeepRemovedId = "autounattend-keep-removed";

    public static LocKey InstallsAutomatically => LocKey.Setting.AutounattendDesktopShortcut.Option2;

    public static bool InstallsApps(SelectionSet set) =>
        set.ExternalApps.Count > 0 || set.Value("autounattend-own-installers") is ChoiceValue.List { Rows.Count: > 0 };

    /// <summary>
    /// Both conditions must hold: the keep-removed choice does nothing while no Windows app is
    /// selected.
    /// </summary>
    public static bool KeepsRemovedAppsWithJaltanix(SelectionSet set) =>
        set.WindowsApps.Count > 0 && set.StateOf(KeepRemovedId)?.Label == LocKey.Setting.AutounattendKeepRemoved.Option2;

    /// <summary>
    /// Keeps the shortcut in step with the apps you chose: when apps are to be installed or removed apps
    /// kept, the setting is set to install automatically.
    /// </summary>
    public static SelectionSet Enforce(SelectionSet set)
    {
        // Returns the set unchanged when neither condition applies or the catalog has no such
        // setting.
        if (!(InstallsApps(set) || KeepsRemovedAppsWithJaltanix(set)) ||
            SettingCatalog.Find(SettingId) is not { } setting)
            return set;

        var stateIndex = setting.States.ToList().FindIndex(state => state.Label == InstallsAutomatically);
        var required = new SettingChoice(SettingId, new ChoiceValue.Option(stateIndex));
        // Dropping every alias of the setting before appending leaves exactly one choice for it,
        // at the end.
        return set with
        {
            Settings = [.. set.Settings.Where(c => SettingIdAliases.Normalize(c.SettingId) != SettingId).Append(required)],
        };
    }
}
