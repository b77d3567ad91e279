/*
 * Declares localization keys as static get-only properties of classes nested inside
 * LocKey.Setting, one nested class per setting or UI area, so callers write
 * LocKey.Setting.GamingPhoneService.Name rather than a raw string. Each property is built once
 * from a string literal through a LocKey constructor that takes a string, and that literal, not
 * the property or class name, is what the key holds. Most key texts follow the form
 * Setting_<kebab-case id>_<suffix>, with suffixes such as Description, Name, Option_N and
 * OptionWarning_N, though several classes use PascalCase segments instead. The nested classes
 * share no state, and no call order is needed beyond the runtime initializing each class before
 * its properties are read.
 */
using System;

namespace Jaltanix.Core.Features.Common.Localization;

/// <summary>
/// Type-safe localization key.
/// Static properties accessor classes are grouped by key prefix.
/// </summary>
public readonly partial struct LocKey : IEquatable<LocKey>
{
    public static partial class Setting
    {
        public static partial class GamingPerformanceSvchostSplitThreshold
        {
            /// <summary>
            /// Option numbering in this class starts at 1 and runs to 9, and each property's digit
            /// matches the digit after _Option_ in its text; for example Option4 holds
            /// Setting_gaming-performance-svchost-split-threshold_Option_4. Other classes in this
            /// file number their options from 0, so the digit is not a zero-based position shared
            /// by every class.
            /// </summary>
            public static LocKey Option1 { get; } = new("Setting_gaming-performance-svchost-split-threshold_Option_1");
            public static LocKey Option2 { get; } = new("Setting_gaming-performance-svchost-split-threshold_Option_2");
            public static LocKey Option3 { get; } = new("Setting_gaming-performance-svchost-split-threshold_Option_3");
            public static LocKey Option4 { get; } = new("Setting_gaming-performance-svchost-split-threshold_Option_4");
            public static LocKey Option5 { get; } = new("Setting_gaming-performance-svchost-split-threshold_Option_5");
            public static LocKey Option6 { get; } = new("Setting_gaming-performance-svchost-split-threshold_Option_6");
            public static LocKey Option7 { get; } = new("Setting_gaming-performance-svchost-split-threshold_Option_7");
            public static LocKey Option8 { get; } = new("Setting_gaming-performance-svchost-split-threshold_Option_8");
            /// <summary>
            /// The enclosing class is declared partial, so the compiler merges every declaration of
            /// it into one type, and a property named like any of these nine in another declaration
            /// would not compile as a duplicate member.
            /// </summary>
            public static LocKey Option9 { get; } = new("Setting_gaming-performance-svchost-split-threshold_Option_9");
        }
        /// <summary>
        /// Uses the two-key shape that most classes below share: Description and Name, whose texts
        /// carry the same id, gaming-performance-wallpaper-compression, and differ only in the
        /// segment after the last underscore.
        /// </summary>
        public static class GamingPerformanceWallpaperCompression
        {
            /// <summary>
            /// A static get-only auto-property with an initializer has a readonly backing field
            /// that is set once while the class is initialized, so every read returns the same key.
            /// Because LocKey is a readonly struct, each read hands the caller a copy that cannot
            /// be changed.
            /// </summary>
            public static LocKey Description { get; } = new("Setting_gaming-performance-wallpaper-compression_Description");
            public static LocKey Name { get; } = new("Setting_gaming-performance-wallpaper-compression_Name");
        }
        /// <summary>
        /// Each nested class has its own static initializer covering only its own properties, so
        /// building keys happens per class rather than for the whole of Setting at once.
        /// </summary>
        public static class GamingPhoneService
        {
            public static LocKey Description { get; } = new("Setting_gaming-phone-service_Description");
            public static LocKey Name { get; } = new("Setting_gaming-phone-service_Name");
        }
        /// <summary>
        /// The id inside each text is written by hand rather than derived from the class name;
        /// PrintSpooler here becomes print-spooler, while other classes keep words unsplit.
        /// Renaming a class or property therefore leaves the key text unchanged, and editing the
        /// text changes the key even if every name stays the same.
        /// </summary>
        public static class GamingPrintSpoolerService
        {
            public static LocKey Description { get; } = new("Setting_gaming-print-spooler-service_Description");
            public static LocKey Name { get; } = new("Setting_gaming-print-spooler-service_Name");
        }
        /// <summary>
        /// Entries run in ascending order of their id text, which is why gaming-remote-access-auto
        /// comes before gaming-remote-access-manager and both precede the gaming-remote-desktop ids
        /// below.
        /// </summary>
        public static class GamingRemoteAccessAuto
        {
            public static LocKey Description { get; } = new("Setting_gaming-remote-access-auto_Description");
            public static LocKey Name { get; } = new("Setting_gaming-remote-access-auto_Name");
        }
        public static class GamingRemoteAccessManager
        {
            public static LocKey Description { get; } = new("Setting_gaming-remote-access-manager_Description");
            public static LocKey Name { get; } = new("Setting_gaming-remote-access-manager_Name");
        }
        public static class GamingRemoteDesktopConfiguration
        {
            public static LocKey Description { get; } = new("Setting_gaming-remote-desktop-configuration_Description");
            public static LocKey Name { get; } = new("Setting_gaming-remote-desktop-configuration_Name");
        }
        public static class GamingRemoteDesktopPortRedirector
        {
            public static LocKey Description { get; } = new("Setting_gaming-remote-desktop-port-redirector_Description");
            public static LocKey Name { get; } = new("Setting_gaming-remote-desktop-port-redirector_Name");
        }
        /// <summary>
        /// Besides Description and Name this class has a warning key; OptionWarning keys form their
        /// own numbered series, independent of Option keys, and this class has OptionWarning0
        /// without any Option key.
        /// </summary>
        public static class GamingRemoteDesktopServices
        {
            public static LocKey Description { get; } = new("Setting_gaming-remote-desktop-services_Description");
            public static LocKey Name { get; } = new("Setting_gaming-remote-desktop-services_Name");
            /// <summary>
            /// The property name OptionWarning0 maps to the text suffix OptionWarning_0, with an
            /// underscore before the digit that the property name lacks.
            /// </summary>
            public static LocKey OptionWarning0 { get; } = new("Setting_gaming-remote-desktop-services_OptionWarning_0");
        }
        public static class GamingRetailDemoService
        {
            public static LocKey Description { get; } = new("Setting_gaming-retail-demo-service_Description");
            public static LocKey Name { get; } = new("Setting_gaming-retail-demo-service_Name");
        }
        public static class GamingSchedulingCategory
        {
            public static LocKey Description { get; } = new("Setting_gaming-scheduling-category_Description");
            public static LocKey Name { get; } = new("Setting_gaming-scheduling-category_Name");
        }
        public static class GamingSensorDataService
        {
            public static LocKey Description { get; } = new("Setting_gaming-sensor-data-service_Description");
            public static LocKey Name { get; } = new("Setting_gaming-sensor-data-service_Name");
        }
        public static class GamingSensorMonitoringService
        {
            public static LocKey Description { get; } = new("Setting_gaming-sensor-monitoring-service_Description");
            public static LocKey Name { get; } = new("Setting_gaming-sensor-monitoring-service_Name");
        }
        public static class GamingSmartCardServices
        {
            public static LocKey Description { get; } = new("Setting_gaming-smart-card-services_Description");
            public static LocKey Name { get; } = new("Setting_gaming-smart-card-services_Name");
        }
        public static class GamingSmsRouterService
        {
            public static LocKey Description { get; } = new("Setting_gaming-sms-router-service_Description");
            public static LocKey Name { get; } = new("Setting_gaming-sms-router-service_Name");
        }
        public static class GamingSpotVerifierService
        {
            public static LocKey Description { get; } = new("Setting_gaming-spot-verifier-service_Description");
            public static LocKey Name { get; } = new("Setting_gaming-spot-verifier-service_Name");
        }
        /// <summary>
        /// This id is also the start of the next three ids; the underscore before the suffix is
        /// what separates Setting_gaming-storage-sense_Name from
        /// Setting_gaming-storage-sense-downloads_Name, so the two are distinct texts.
        /// </summary>
        public static class GamingStorageSense
        {
            public static LocKey Description { get; } = new("Setting_gaming-storage-sense_Description");
            public static LocKey Name { get; } = new("Setting_gaming-storage-sense_Name");
        }
        public static class GamingStorageSenseDownloads
        {
            public static LocKey Description { get; } = new("Setting_gaming-storage-sense-downloads_Description");
            public static LocKey Name { get; } = new("Setting_gaming-storage-sense-downloads_Name");
            /// <summary>
            /// Option keys here are zero-based: Option0 through Option4 give five keys whose texts
            /// end in _Option_0 through _Option_4.
            /// </summary>
            public static LocKey Option0 { get; } = new("Setting_gaming-storage-sense-downloads_Option_0");
            public static LocKey Option1 { get; } = new("Setting_gaming-storage-sense-downloads_Option_1");
            public static LocKey Option2 { get; } = new("Setting_gaming-storage-sense-downloads_Option_2");
            public static LocKey Option3 { get; } = new("Setting_gaming-storage-sense-downloads_Option_3");
            public static LocKey Option4 { get; } = new("Setting_gaming-storage-sense-downloads_Option_4");
        }
        public static class GamingStorageSenseFrequency
        {
            public static LocKey Description { get; } = new("Setting_gaming-storage-sense-frequency_Description");
            public static LocKey Name { get; } = new("Setting_gaming-storage-sense-frequency_Name");
            /// <summary>
            /// Four zero-based option keys, Option0 through Option3, one fewer than the
            /// neighbouring downloads and recycle-bin classes.
            /// </summary>
            public static LocKey Option0 { get; } = new("Setting_gaming-storage-sense-frequency_Option_0");
            public static LocKey Option1 { get; } = new("Setting_gaming-storage-sense-frequency_Option_1");
            public static LocKey Option2 { get; } = new("Setting_gaming-storage-sense-frequency_Option_2");
            public static LocKey Option3 { get; } = new("Setting_gaming-storage-sense-frequency_Option_3");
        }
        public static class GamingStorageSenseRecycleBin
        {
            public static LocKey Description { get; } = new("Setting_gaming-storage-sense-recycle-bin_Description");
            public static LocKey Name { get; } = new("Setting_gaming-storage-sense-recycle-bin_Name");
            /// <summary>
            /// Five zero-based option keys, Option0 through Option4, matching the count in the
            /// downloads class above but under a different id.
            /// </summary>
            public static LocKey Option0 { get; } = new("Setting_gaming-storage-sense-recycle-bin_Option_0");
            public static LocKey Option1 { get; } = new("Setting_gaming-storage-sense-recycle-bin_Option_1");
            public static LocKey Option2 { get; } = new("Setting_gaming-storage-sense-recycle-bin_Option_2");
            public static LocKey Option3 { get; } = new("Setting_gaming-storage-sense-recycle-bin_Option_3");
            public static LocKey Option4 { get; } = new("Setting_gaming-storage-sense-recycle-bin_Option_4");
        }
        public static class GamingStorageSenseTemporaryFiles
        {
            public static LocKey Description { get; } = new("Setting_gaming-storage-sense-temporary-files_Description");
            public static LocKey Name { get; } = new("Setting_gaming-storage-sense-temporary-files_Name");
        }
        /// <summary>
        /// This class mixes both series: two Option keys and one OptionWarning key alongside
        /// Description and Name.
        /// </summary>
        public static class GamingSysmainService
        {
            public static LocKey Description { get; } = new("Setting_gaming-sysmain-service_Description");
            public static LocKey Name { get; } = new("Setting_gaming-sysmain-service_Name");
            public static LocKey Option0 { get; } = new("Setting_gaming-sysmain-service_Option_0");
            /// <summary>
            /// Option0 and Option2 are the only Option keys in this class; each property carries
            /// the same digit as its text, so Option2 holds Setting_gaming-sysmain-service_Option_2
            /// and no key here ends in _Option_1.
            /// </summary>
            public static LocKey Option2 { get; } = new("Setting_gaming-sysmain-service_Option_2");
            /// <summary>
            /// The warning series is numbered separately, so OptionWarning0 coexists with Option0
            /// without the two texts clashing: one ends in _Option_0 and the other in
            /// _OptionWarning_0.
            /// </summary>
            public static LocKey OptionWarning0 { get; } = new("Setting_gaming-sysmain-service_OptionWarning_0");
        }
        /// <summary>
        /// Ids beginning gaming-sysmain and gaming-system sort in that order because m comes before
        /// t, keeping the alphabetical run of entries intact.
        /// </summary>
        public static class GamingSystemResponsiveness
        {
            public static LocKey Description { get; } = new("Setting_gaming-system-responsiveness_Description");
            public static LocKey Name { get; } = new("Setting_gaming-system-responsiveness_Name");
        }
        /// <summary>
        /// Every GamingTask class from here through GamingTaskWindowsAi shares the id prefix
        /// gaming-task- and exposes only Description and Name.
        /// </summary>
        public static class GamingTaskAutochkProxy
        {
            public static LocKey Description { get; } = new("Setting_gaming-task-autochk-proxy_Description");
            public static LocKey Name { get; } = new("Setting_gaming-task-autochk-proxy_Name");
        }
        public static class GamingTaskCeipConsolidator
        {
            public static LocKey Description { get; } = new("Setting_gaming-task-ceip-consolidator_Description");
            public static LocKey Name { get; } = new("Setting_gaming-task-ceip-consolidator_Name");
        }
        public static class GamingTaskCompatibilityAppraiser
        {
            public static LocKey Description { get; } = new("Setting_gaming-task-compatibility-appraiser_Description");
            public static LocKey Name { get; } = new("Setting_gaming-task-compatibility-appraiser_Name");
        }
        public static class GamingTaskDiskDiagnostic
        {
            public static LocKey Description { get; } = new("Setting_gaming-task-disk-diagnostic_Description");
            public static LocKey Name { get; } = new("Setting_gaming-task-disk-diagnostic_Name");
        }
        public static class GamingTaskErrorReportingQueue
        {
            public static LocKey Description { get; } = new("Setting_gaming-task-error-reporting-queue_Description");
            public static LocKey Name { get; } = new("Setting_gaming-task-error-reporting-queue_Name");
        }
        public static class GamingTaskFamilySafety
        {
            public static LocKey Description { get; } = new("Setting_gaming-task-family-safety_Description");
            public static LocKey Name { get; } = new("Setting_gaming-task-family-safety_Name");
        }
        /// <summary>
        /// The id segment for Dmclient is written as the single word dmclient, showing again that
        /// the text is set by hand rather than by splitting the class name at capitals.
        /// </summary>
        public static class GamingTaskFeedbackDmclient
        {
            public static LocKey Description { get; } = new("Setting_gaming-task-feedback-dmclient_Description");
            public static LocKey Name { get; } = new("Setting_gaming-task-feedback-dmclient_Name");
        }
        /// <summary>
        /// This id extends the one above with -download; the two classes hold separate keys even
        /// though one class name is a prefix of the other.
        /// </summary>
        public static class GamingTaskFeedbackDmclientDownload
        {
            public static LocKey Description { get; } = new("Setting_gaming-task-feedback-dmclient-download_Description");
            public static LocKey Name { get; } = new("Setting_gaming-task-feedback-dmclient-download_Name");
        }
        public static class GamingTaskMapsUpdate
        {
            public static LocKey Description { get; } = new("Setting_gaming-task-maps-update_Description");
            public static LocKey Name { get; } = new("Setting_gaming-task-maps-update_Name");
        }
        public static class GamingTaskMareBackup
        {
            public static LocKey Description { get; } = new("Setting_gaming-task-mare-backup_Description");
            public static LocKey Name { get; } = new("Setting_gaming-task-mare-backup_Name");
        }
        public static class GamingTaskOfficeActionsServer
        {
            public static LocKey Description { get; } = new("Setting_gaming-task-office-actions-server_Description");
            public static LocKey Name { get; } = new("Setting_gaming-task-office-actions-server_Name");
        }
        public static class GamingTaskPowerEfficiency
        {
            public static LocKey Description { get; } = new("Setting_gaming-task-power-efficiency_Description");
            public static LocKey Name { get; } = new("Setting_gaming-task-power-efficiency_Name");
        }
        public static class GamingTaskProgramDataUpdater
        {
            public static LocKey Description { get; } = new("Setting_gaming-task-program-data-updater_Description");
            public static LocKey Name { get; } = new("Setting_gaming-task-program-data-updater_Name");
        }
        public static class GamingTaskSqm
        {
            public static LocKey Description { get; } = new("Setting_gaming-task-sqm_Description");
            public static LocKey Name { get; } = new("Setting_gaming-task-sqm_Name");
        }
        /// <summary>
        /// The trailing words StartupApp recur in NotificationsStartupApp further down, but the ids
        /// gaming-task-startup-app and notifications-startup-app differ, so the two classes hold
        /// unrelated keys.
        /// </summary>
        public static class GamingTaskStartupApp
        {
            public static LocKey Description { get; } = new("Setting_gaming-task-startup-app_Description");
            public static LocKey Name { get; } = new("Setting_gaming-task-startup-app_Name");
        }
        public static class GamingTaskUsbCeip
        {
            public static LocKey Description { get; } = new("Setting_gaming-task-usb-ceip_Description");
            public static LocKey Name { get; } = new("Setting_gaming-task-usb-ceip_Name");
        }
        public static class GamingTaskWindowsAi
        {
            public static LocKey Description { get; } = new("Setting_gaming-task-windows-ai_Description");
            public static LocKey Name { get; } = new("Setting_gaming-task-windows-ai_Name");
        }
        /// <summary>
        /// One of several service classes that add OptionWarning0 to Description and Name; the
        /// others are the telephony, touch keyboard, Windows search and Xbox auth manager classes
        /// nearby, plus remote desktop services and sysmain above.
        /// </summary>
        public static class GamingTelemetryService
        {
            public static LocKey Description { get; } = new("Setting_gaming-telemetry-service_Description");
            public static LocKey Name { get; } = new("Setting_gaming-telemetry-service_Name");
            public static LocKey OptionWarning0 { get; } = new("Setting_gaming-telemetry-service_OptionWarning_0");
        }
        public static class GamingTelephonyService
        {
            public static LocKey Description { get; } = new("Setting_gaming-telephony-service_Description");
            public static LocKey Name { get; } = new("Setting_gaming-telephony-service_Name");
            /// <summary>
            /// As in every warning key in this file, the digit is 0, and the text suffix is
            /// OptionWarning_0.
            /// </summary>
            public static LocKey OptionWarning0 { get; } = new("Setting_gaming-telephony-service_OptionWarning_0");
        }
        public static class GamingTouchKeyboardService
        {
            public static LocKey Description { get; } = new("Setting_gaming-touch-keyboard-service_Description");
            public static LocKey Name { get; } = new("Setting_gaming-touch-keyboard-service_Name");
            public static LocKey OptionWarning0 { get; } = new("Setting_gaming-touch-keyboard-service_OptionWarning_0");
        }
        public static class GamingVirtualizationBasedSecurity
        {
            public static LocKey Description { get; } = new("Setting_gaming-virtualization-based-security_Description");
            public static LocKey Name { get; } = new("Setting_gaming-virtualization-based-security_Name");
        }
        public static class GamingWalletService
        {
            public static LocKey Description { get; } = new("Setting_gaming-wallet-service_Description");
            public static LocKey Name { get; } = new("Setting_gaming-wallet-service_Name");
        }
        /// <summary>
        /// The id keeps Win32 together as win32, and the sort places gaming-win32 before
        /// gaming-windows because the digit 3 sorts before the letter d.
        /// </summary>
        public static class GamingWin32Priority
        {
            public static LocKey Description { get; } = new("Setting_gaming-win32-priority_Description");
            public static LocKey Name { get; } = new("Setting_gaming-win32-priority_Name");
            /// <summary>
            /// Two zero-based option keys, Option0 and Option1, whose texts end in _Option_0 and
            /// _Option_1.
            /// </summary>
            public static LocKey Option0 { get; } = new("Setting_gaming-win32-priority_Option_0");
            public static LocKey Option1 { get; } = new("Setting_gaming-win32-priority_Option_1");
        }
        public static class GamingWindowsSearchService
        {
            public static LocKey Description { get; } = new("Setting_gaming-windows-search-service_Description");
            public static LocKey Name { get; } = new("Setting_gaming-windows-search-service_Name");
            /// <summary>
            /// Warning key for this class, shaped like the other OptionWarning0 entries and
            /// resolved only through this exact text.
            /// </summary>
            public static LocKey OptionWarning0 { get; } = new("Setting_gaming-windows-search-service_OptionWarning_0");
        }
        public static class GamingWmpNetworkService
        {
            public static LocKey Description { get; } = new("Setting_gaming-wmp-network-service_Description");
            public static LocKey Name { get; } = new("Setting_gaming-wmp-network-service_Name");
        }
        public static class GamingXboxAuthManager
        {
            public static LocKey Description { get; } = new("Setting_gaming-xbox-auth-manager_Description");
            public static LocKey Name { get; } = new("Setting_gaming-xbox-auth-manager_Name");
            public static LocKey OptionWarning0 { get; } = new("Setting_gaming-xbox-auth-manager_OptionWarning_0");
        }
        /// <summary>
        /// The three Xbox classes at the end of the gaming run each expose only Description and
        /// Name.
        /// </summary>
        public static class GamingXboxGameDvr
        {
            public static LocKey Description { get; } = new("Setting_gaming-xbox-game-dvr_Description");
            public static LocKey Name { get; } = new("Setting_gaming-xbox-game-dvr_Name");
        }
        public static class GamingXboxGameSave
        {
            public static LocKey Description { get; } = new("Setting_gaming-xbox-game-save_Description");
            public static LocKey Name { get; } = new("Setting_gaming-xbox-game-save_Name");
        }
        public static class GamingXboxNetworking
        {
            public static LocKey Description { get; } = new("Setting_gaming-xbox-networking_Description");
            public static LocKey Name { get; } = new("Setting_gaming-xbox-networking_Name");
        }
        /// <summary>
        /// Unlike the kebab-case ids above, these keys use the PascalCase segment Include, and
        /// their suffixes are not uniform: AutomationName stays one segment while TooltipIn becomes
        /// Tooltip_In, so each text must be copied exactly rather than built from the property
        /// name.
        /// </summary>
        public static class Include
        {
            public static LocKey AutomationName { get; } = new("Setting_Include_AutomationName");
            public static LocKey TooltipIn { get; } = new("Setting_Include_Tooltip_In");
            /// <summary>
            /// TooltipIn and TooltipOut are a pair whose texts differ only in the final segment, In
            /// versus Out.
            /// </summary>
            public static LocKey TooltipOut { get; } = new("Setting_Include_Tooltip_Out");
        }
        /// <summary>
        /// Ids from here on no longer start with gaming-; ordering still follows the id text, so
        /// intel-graphics-power-plan precedes internet-explorer-javascript-timer because l sorts
        /// before r.
        /// </summary>
        public static class IntelGraphicsPowerPlan
        {
            public static LocKey Description { get; } = new("Setting_intel-graphics-power-plan_Description");
            public static LocKey Name { get; } = new("Setting_intel-graphics-power-plan_Name");
        }
        public static class InternetExplorerJavascriptTimer
        {
            public static LocKey Description { get; } = new("Setting_internet-explorer-javascript-timer_Description");
            public static LocKey Name { get; } = new("Setting_internet-explorer-javascript-timer_Name");
        }
        /// <summary>
        /// Holds status keys rather than a setting's Name and Description; the word NotApplied also
        /// names a class below, but Setting_KeyedOption_NotApplied and Setting_NotApplied_Message
        /// are different texts and so different keys.
        /// </summary>
        public static class KeyedOption
        {
            public static LocKey NotApplied { get; } = new("Setting_KeyedOption_NotApplied");
            public static LocKey Unavailable { get; } = new("Setting_KeyedOption_Unavailable");
        }
        /// <summary>
        /// Starts a run of power and battery classes with the plain Description and Name pair and
        /// no option keys.
        /// </summary>
        public static class LidCloseAction
        {
            public static LocKey Description { get; } = new("Setting_lid-close-action_Description");
            public static LocKey Name { get; } = new("Setting_lid-close-action_Name");
        }
        public static class LowBatteryAction
        {
            public static LocKey Description { get; } = new("Setting_low-battery-action_Description");
            public static LocKey Name { get; } = new("Setting_low-battery-action_Name");
        }
        public static class LowBatteryLevel
        {
            public static LocKey Description { get; } = new("Setting_low-battery-level_Description");
            public static LocKey Name { get; } = new("Setting_low-battery-level_Name");
        }
        public static class LowBatteryNotification
        {
            public static LocKey Description { get; } = new("Setting_low-battery-notification_Description");
            public static LocKey Name { get; } = new("Setting_low-battery-notification_Name");
        }
        /// <summary>
        /// MenuAnimation and MouseShadow follow the same two-key pattern; their ids are the
        /// kebab-case forms menu-animation and mouse-shadow.
        /// </summary>
        public static class MenuAnimation
        {
            public static LocKey Description { get; } = new("Setting_menu-animation_Description");
            public static LocKey Name { get; } = new("Setting_menu-animation_Name");
        }
        public static class MouseShadow
        {
            public static LocKey Description { get; } = new("Setting_mouse-shadow_Description");
            public static LocKey Name { get; } = new("Setting_mouse-shadow_Name");
        }
        /// <summary>
        /// The three multimedia classes share the id prefix multimedia- and each hold only
        /// Description and Name.
        /// </summary>
        public static class MultimediaVideoPlaybackQualityBias
        {
            public static LocKey Description { get; } = new("Setting_multimedia-video-playback-quality-bias_Description");
            public static LocKey Name { get; } = new("Setting_multimedia-video-playback-quality-bias_Name");
        }
        public static class MultimediaWhenPlayingVideo
        {
            public static LocKey Description { get; } = new("Setting_multimedia-when-playing-video_Description");
            public static LocKey Name { get; } = new("Setting_multimedia-when-playing-video_Name");
        }
        public static class MultimediaWhenSharingMedia
        {
            public static LocKey Description { get; } = new("Setting_multimedia-when-sharing-media_Description");
            public static LocKey Name { get; } = new("Setting_multimedia-when-sharing-media_Name");
        }
        /// <summary>
        /// Title and Message suffixes, rather than Name and Description, make this a message-style
        /// pair under the PascalCase segment NotApplied.
        /// </summary>
        public static class NotApplied
        {
            public static LocKey Message { get; } = new("Setting_NotApplied_Message");
            public static LocKey Title { get; } = new("Setting_NotApplied_Title");
        }
        public static class NotificationsAppLocationRequest
        {
            public static LocKey Description { get; } = new("Setting_notifications-app-location-request_Description");
            public static LocKey Name { get; } = new("Setting_notifications-app-location-request_Name");
        }
        /// <summary>
        /// Six zero-based option keys, Option0 through Option5, the longest zero-based run in this
        /// file.
        /// </summary>
        public static class NotificationsBannerDuration
        {
            public static LocKey Description { get; } = new("Setting_notifications-banner-duration_Description");
            public static LocKey Name { get; } = new("Setting_notifications-banner-duration_Name");
            public static LocKey Option0 { get; } = new("Setting_notifications-banner-duration_Option_0");
            public static LocKey Option1 { get; } = new("Setting_notifications-banner-duration_Option_1");
            public static LocKey Option2 { get; } = new("Setting_notifications-banner-duration_Option_2");
            public static LocKey Option3 { get; } = new("Setting_notifications-banner-duration_Option_3");
            public static LocKey Option4 { get; } = new("Setting_notifications-banner-duration_Option_4");
            public static LocKey Option5 { get; } = new("Setting_notifications-banner-duration_Option_5");
        }
        /// <summary>
        /// The notification classes from here to NotificationsWindowsSecurity share the id prefix
        /// notifications- and hold only Description and Name each.
        /// </summary>
        public static class NotificationsCapabilityAccess
        {
            public static LocKey Description { get; } = new("Setting_notifications-capability-access_Description");
            public static LocKey Name { get; } = new("Setting_notifications-capability-access_Name");
        }
        public static class NotificationsClockChange
        {
            public static LocKey Description { get; } = new("Setting_notifications-clock-change_Description");
            public static LocKey Name { get; } = new("Setting_notifications-clock-change_Name");
        }
        /// <summary>
        /// The id notifications-critical-toast-above-lock contains notifications-toast-above-lock
        /// only in part, and the two classes hold separate keys; they sit apart because critical
        /// sorts well before toast.
        /// </summary>
        public static class NotificationsCriticalToastAboveLock
        {
            public static LocKey Description { get; } = new("Setting_notifications-critical-toast-above-lock_Description");
            public static LocKey Name { get; } = new("Setting_notifications-critical-toast-above-lock_Name");
        }
        public static class NotificationsSecurityMaintenance
        {
            public static LocKey Description { get; } = new("Setting_notifications-security-maintenance_Description");
            public static LocKey Name { get; } = new("Setting_notifications-security-maintenance_Name");
        }
        public static class NotificationsShowBellIcon
        {
            public static LocKey Description { get; } = new("Setting_notifications-show-bell-icon_Description");
            public static LocKey Name { get; } = new("Setting_notifications-show-bell-icon_Name");
        }
        public static class NotificationsSound
        {
            public static LocKey Description { get; } = new("Setting_notifications-sound_Description");
            public static LocKey Name { get; } = new("Setting_notifications-sound_Name");
        }
        /// <summary>
        /// Holds different keys from GamingTaskStartupApp despite the shared trailing words,
        /// because the id text differs.
        /// </summary>
        public static class NotificationsStartupApp
        {
            public static LocKey Description { get; } = new("Setting_notifications-startup-app_Description");
            public static LocKey Name { get; } = new("Setting_notifications-startup-app_Name");
        }
        public static class NotificationsSystemPaneSuggestions
        {
            public static LocKey Description { get; } = new("Setting_notifications-system-pane-suggestions_Description");
            public static LocKey Name { get; } = new("Setting_notifications-system-pane-suggestions_Name");
        }
        public static class NotificationsSystemSettingEngagement
        {
            public static LocKey Description { get; } = new("Setting_notifications-system-setting-engagement_Description");
            public static LocKey Name { get; } = new("Setting_notifications-system-setting-engagement_Name");
        }
        public static class NotificationsTipsSuggestions
        {
            public static LocKey Description { get; } = new("Setting_notifications-tips-suggestions_Description");
            public static LocKey Name { get; } = new("Setting_notifications-tips-suggestions_Name");
        }
        public static class NotificationsToastAboveLock
        {
            public static LocKey Description { get; } = new("Setting_notifications-toast-above-lock_Description");
            public static LocKey Name { get; } = new("Setting_notifications-toast-above-lock_Name");
        }
        public static class NotificationsUsbErrors
        {
            public static LocKey Description { get; } = new("Setting_notifications-usb-errors_Description");
            public static LocKey Name { get; } = new("Setting_notifications-usb-errors_Name");
        }
        public static class NotificationsWelcomeExperience
        {
            public static LocKey Description { get; } = new("Setting_notifications-welcome-experience_Description");
            public static LocKey Name { get; } = new("Setting_notifications-welcome-experience_Name");
        }
        public static class NotificationsWindowsSecurity
        {
            public static LocKey Description { get; } = new("Setting_notifications-windows-security_Description");
            public static LocKey Name { get; } = new("Setting_notifications-windows-security_Name");
        }
        /// <summary>
        /// The id pci-link-state-power-management sorts before the power- ids because c comes
        /// before o.
        /// </summary>
        public static class PciLinkStatePowerManagement
        {
            public static LocKey Description { get; } = new("Setting_pci-link-state-power-management_Description");
            public static LocKey Name { get; } = new("Setting_pci-link-state-power-management_Name");
        }
        /// <summary>
        /// Starts the power- classes, which sort by the word after power-: button, display, fast,
        /// harddisk, then hibernate.
        /// </summary>
        public static class PowerButtonAction
        {
            public static LocKey Description { get; } = new("Setting_power-button-action_Description");
            public static LocKey Name { get; } = new("Setting_power-button-action_Name");
        }
        public static class PowerDisplayTimeout
        {
            public static LocKey Description { get; } = new("Setting_power-display-timeout_Description");
            public static LocKey Name { get; } = new("Setting_power-display-timeout_Name");
        }
        public static class PowerFastStartup
        {
            public static LocKey Description { get; } = new("Setting_power-fast-startup_Description");
            public static LocKey Name { get; } = new("Setting_power-fast-startup_Name");
        }
        /// <summary>
        /// The id writes Harddisk as the single word harddisk, matching the class name without a
        /// hyphen.
        /// </summary>
        public static class PowerHarddiskTimeout
        {
            public static LocKey Description { get; } = new("Setting_power-harddisk-timeout_Description");
            public static LocKey Name { get; } = new("Setting_power-harddisk-timeout_Name");
        }
        public static partial class PowerHibernateTimeout
        {
            /// <summary>
            /// This class is declared partial and has only Description in this declaration; the
            /// compiler merges all declarations of it into one type, so property names must be
            /// unique across them.
            /// </summary>
            public static LocKey Description { get; } = new("Setting_power-hibernate-timeout_Description");
        }
    }
}
