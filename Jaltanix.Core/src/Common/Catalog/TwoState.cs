using Jaltanix.Core.Features.Common.Localization;

namespace Jaltanix.Core.Features.Common.Catalog;

/// <summary>
/// Two-state helpers for toggles and checkboxes; a checkbox uses Checked/Unchecked labels and every
/// other kind uses Enabled/Disabled.
/// </summary>
public static class TwoState
{
    public static bool Is(ControlKind kind) => kind is ControlKind.SingleToggle or ControlKind.CheckBox;
    public static LocKey OnLabel(ControlKind kind) => kind == ControlKind.CheckBox ? LocKey.Common.Checked : LocKey.Common.Enabled;
    public static LocKey OffLabel(ControlKind kind) => kind == ControlKind.CheckBox ? LocKey.Common.Unchecked : LocKey.Common.Disabled;
    public static LocKey Label(ControlKind kind, bool on) => on ? OnLabel(kind) : OffLabel(kind);

    // The card is the fixed two-state label set, in either direction.
    public static bool Matches(IReadOnlyList<SettingState> states, ControlKind kind)
        => states.Count == 2
           && states.Any(s => s.Label == OnLabel(kind))
           && states.Any(s => s.Label == OffLabel(kind));

    /// <summary>
    /// Null means neither state is marked recommended for this build.
    /// </summary>
    public static bool? GetRecommended(Setting setting, WinBuild build) => ForRole(setting, RoleKind.Recommended, build);

    public static bool? GetDefault(Setting setting, WinBuild build) => ForRole(setting, RoleKind.WindowsDefault, build);

    // true and false are both real answers, so “no mark at all” is null.
    private static bool? ForRole(Setting setting, RoleKind role, WinBuild build)
    {
        // The state that carries the on label (“Enabled” or “Checked”) is on
        var on = setting.States.FirstOrDefault(s => s.Label == OnLabel(setting.Control));
        // The on state is checked first, so if both states carry the role for this build, the
        // answer is true.
        if (on != null && on.HasRole(role, build, PowerContext.Always))
            return true;

        // The state that carries the off label (“Disabled” or “Unchecked”) is off
        var off = setting.States.FirstOrDefault(s => s.Label == OffLabel(setting.Control));
        // Reached only when the on state is missing or lacks the role for this build.
        if (off != null && off.HasRole(role, build, PowerContext.Always))
            return false;
        return null;
    }
}
