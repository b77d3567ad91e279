namespace Jaltanix.Core.Features.Common.Constants;

/// <summary>The settings features, by the side of a configuration file they are filed under.</summary>
public static class FeatureDefinitions
{
    public static IReadOnlyList<string> Optimize { get; } =
        ["Sound", "Update", "Notifications", "GamingPerformance", "Privacy", "Power"];

    public static IReadOnlyList<string> Customize { get; } =
        ["WindowsTheme", "Explorer", "ContextMenu", "Taskbar", "StartMenu", "TimeRegionLanguage"];

    /// <summary>A feature shown as a settings page; the answer file and the app lists are not.</summary>
    public static bool IsSettingsFeature(string featureId) =>
        Optimize.Contains(featureId) || Customize.Contains(featureId);
}
