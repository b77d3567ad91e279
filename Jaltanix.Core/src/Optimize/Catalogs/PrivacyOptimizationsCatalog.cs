/*
 * Defines a fixed, code-only list of Windows privacy settings that other code can read through the
 * static All property. Each entry is a SimpleSetting tagged with this catalog's feature id and a
 * group name. Its Off array lists registry writes, each a key path, a value name and a number.
 * Three key paths that several entries share are kept as constants. The entries for activity
 * history, camera, microphone and app suggestions use them instead of repeating the path.
 */
using Jaltanix.Core.Features.Common.Catalog;

namespace Jaltanix.Core.Features.Optimize.Catalogs;

/// <summary>
/// Hardcoded catalog of Privacy Optimize settings.
/// </summary>
public static partial class PrivacyOptimizationsCatalog
{
    /// <summary>
    /// Every entry in All passes this same constant as its FeatureId, so changing it moves all
    /// seven settings together. Any code that matches on the literal would then stop finding them.
    /// </summary>
    public const string FeatureId = "Privacy";

    // Where the values below live: Windows' group-policy keys and the per-user suggestion switches.
    private const string SystemPolicies = @"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Microsoft\Windows\System";
    /// <summary>
    /// Only the camera and microphone entries use this key. Each writes the number 2 to its own
    /// value name. The other policy-key entries write 0, or 1 for DisableLocation.
    /// </summary>
    private const string AppPrivacy = @"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Microsoft\Windows\AppPrivacy";
    /// <summary>
    /// This is the only shared key under HKEY_CURRENT_USER, so its writes apply to the current
    /// user's hive rather than the machine. The three app-suggestion writes that use it are the
    /// only ones passing a fourth argument (1).
    /// </summary>
    private const string ContentDelivery = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\ContentDeliveryManager";

    /// <summary>
    /// This list is built once, when the class is first used, and returns the same seven entries in
    /// this order. Each entry's DetectionSettingIds holds just its own Id. Every entry except
    /// app-suggestions sets ManualDetectionOverride to true. Within an Off array, the writes keep
    /// the order they are listed in.
    /// </summary>
    public static IReadOnlyList<Setting> All { get; } =
    [
        new SimpleSetting(
            Id: "telemetry",
            DisplayName: "Telemetry and Data Collection",
            Description: "Turn off Windows diagnostics and data collection",
            FeatureId: FeatureId,
            GroupName: "Telemetry",
            DetectionSettingIds: ["telemetry"],
            ManualDetectionOverride: true,
            Tags: ["telemetry"])
        { Off = [new(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Microsoft\Windows\DataCollection", "AllowTelemetry", 0)] },

        new SimpleSetting(
            Id: "wifi-sense",
            DisplayName: "Wi-Fi Sense",
            Description: "Turn off Wi-Fi Sense sharing, which auto-connects to shared networks",
            FeatureId: FeatureId,
            GroupName: "Connectivity",
            DetectionSettingIds: ["wifi-sense"],
            ManualDetectionOverride: true,
            Tags: ["connectivity"])
        { Off = [new(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\WcmSvc\wifinetworkmanager\config", "AutoConnectAllowedOEM", 0)] },

        new SimpleSetting(
            Id: "app-suggestions",
            DisplayName: "App Suggestions and Autofill",
            Description: "Turn off tips, tricks and app suggestions in the Start menu and lock screen",
            FeatureId: FeatureId,
            GroupName: "Prompts",
            DetectionSettingIds: ["app-suggestions"],
            Tags: ["privacy", "ui"])
        { Off = [new(ContentDelivery, "SystemPaneSuggestionsEnabled", 0, 1), new(ContentDelivery, "SoftLandingEnabled", 0, 1), new(ContentDelivery, "RotatingLockScreenOverlayEnabled", 0, 1)] },

        new SimpleSetting(
            Id: "activity-history",
            DisplayName: "Activity History",
            Description: "Turn off activity history and browsing history upload to Microsoft",
            FeatureId: FeatureId,
            GroupName: "Activity History",
            DetectionSettingIds: ["activity-history"],
            ManualDetectionOverride: true,
            Tags: ["privacy"])
        { Off = [new(SystemPolicies, "EnableActivityFeed", 0), new(SystemPolicies, "PublishUserActivities", 0), new(SystemPolicies, "UploadUserActivities", 0)] },

        new SimpleSetting(
            Id: "location",
            DisplayName: "Location Services",
            Description: "Turn off Microsoft location services",
            FeatureId: FeatureId,
            GroupName: "App Privacy",
            DetectionSettingIds: ["location"],
            ManualDetectionOverride: true,
            Tags: ["privacy"])
        { Off = [new(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Microsoft\Windows\LocationAndSensors", "DisableLocation", 1)] },

        new SimpleSetting(
            Id: "camera",
            DisplayName: "Camera",
            Description: "Turn off camera access for apps",
            FeatureId: FeatureId,
            GroupName: "App Privacy",
            DetectionSettingIds: ["camera"],
            ManualDetectionOverride: true,
            Tags: ["privacy"])
        { Off = [new(AppPrivacy, "LetAppsAccessCamera", 2)] },

        new SimpleSetting(
            Id: "microphone",
            DisplayName: "Microphone",
            Description: "Turn off microphone access for apps",
            FeatureId: FeatureId,
            GroupName: "App Privacy",
            DetectionSettingIds: ["microphone"],
            ManualDetectionOverride: true,
            Tags: ["privacy"])
        { Off = [new(AppPrivacy, "LetAppsAccessMicrophone", 2)] },
    ];
}
