namespace Jaltanix.UI.Helpers;

/// <summary>Maps between navigation tags and the pages behind them.</summary>
internal static class NavigationRouter
{
    /// <summary>The tag of each page, by the page type's name (as a frame reports it after navigating).</summary>
    public static IReadOnlyDictionary<string, string> PageTypeNameToTag { get; } = new Dictionary<string, string>
    {
        ["SoftwareAppsPage"] = "SoftwareApps",
        ["OptimizePage"] = "Optimize",
        ["CustomizePage"] = "Customize",
        ["AutounattendPage"] = "Autounattend",
        ["WimUtilPage"] = "WimUtil",
        ["SettingsPage"] = "Settings",
    };
}
