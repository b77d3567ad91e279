namespace Windows.Win32.UI.Controls;

/// <summary>
/// The argument of uxtheme's SetPreferredAppMode, which no SDK header declares: the theme that
/// the process's own popup menus are drawn in.
/// </summary>
internal enum PreferredAppMode
{
    Default,
    AllowDark,
    ForceDark,
    ForceLight,
}
