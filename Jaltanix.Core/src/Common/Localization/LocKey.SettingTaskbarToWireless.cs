/*
 * Maps typed member paths to localization key strings. Each nested static class under
 * LocKey.Setting stands for one setting id, and each of its properties builds a LocKey from
 * "Setting_" + kebab-case id + "_" + suffix. Callers write LocKey.Setting.TaskbarCopilot.Name
 * instead of the literal "Setting_taskbar-copilot_Name", so a misspelled member fails at compile
 * time where a misspelled string would only fail at lookup. Setting is declared partial, so its
 * nested classes can be spread across several declarations; the ones here run in ordinal name
 * order from TaskbarCombineButtonsOther to WirelessPowerMode. The getters share no state and can
 * be read in any order.
 */
namespace Jaltanix.Core.Features.Common.Localization;

/// <summary>
/// A compile-time typed key into the loc bundle.
/// </summary>
public readonly partial struct LocKey : IEquatable<LocKey>
{
    // <GENERATED-FLAT-SUBCLASSES START>
    public static partial class Setting
    {
        public static partial class TaskbarCombineButtonsOther
        {
            /// <summary>
            /// The class name comes from the id by dropping hyphens and capitalizing each segment,
            /// so "taskbar-combine-buttons-other" becomes TaskbarCombineButtonsOther. The
            /// expression body runs on every read and constructs a new LocKey value each time, but
            /// C# interns string literals, so every read wraps the same string instance. Of the
            /// keys built here, this class has a Name and three options but no Description.
            /// </summary>
            public static LocKey Name => new("Setting_taskbar-combine-buttons-other_Name");
            /// <summary>
            /// Option keys append a zero-based index after "_Option_", so Option0 yields
            /// "Setting_taskbar-combine-buttons-other_Option_0". The indices here run 0, 1, 2
            /// without gaps, so the option count is the highest index plus one, which is 3.
            /// </summary>
            public static LocKey Option0 => new("Setting_taskbar-combine-buttons-other_Option_0");
            public static LocKey Option1 => new("Setting_taskbar-combine-buttons-other_Option_1");
            public static LocKey Option2 => new("Setting_taskbar-combine-buttons-other_Option_2");
        }
        /// <summary>
        /// Unlike the class above, this one is a plain static class rather than partial.
        /// Description and Name alone are the most common shape in this region, used by settings
        /// that carry no option keys.
        /// </summary>
        public static class TaskbarCopilot
        {
            public static LocKey Description => new("Setting_taskbar-copilot_Description");
            public static LocKey Name => new("Setting_taskbar-copilot_Name");
        }
        /// <summary>
        /// This id starts with "taskbar-copilot" yet gets its own class. The keys cannot collide
        /// with TaskbarCopilot's because the "_" separator comes after the full id:
        /// "Setting_taskbar-copilot_Name" versus "Setting_taskbar-copilot-companion_Name". The ids
        /// shown contain no underscores, so "_" marks where the id ends.
        /// </summary>
        public static class TaskbarCopilotCompanion
        {
            public static LocKey Description => new("Setting_taskbar-copilot-companion_Description");
            public static LocKey Name => new("Setting_taskbar-copilot-companion_Name");
        }
        /// <summary>
        /// Each hyphen segment is capitalized only on its first letter, even for a short segment
        /// such as "pwa", which becomes Pwa in TaskbarCopilotPwaPin.
        /// </summary>
        public static class TaskbarCopilotPwaPin
        {
            public static LocKey Description => new("Setting_taskbar-copilot-pwa-pin_Description");
            public static LocKey Name => new("Setting_taskbar-copilot-pwa-pin_Name");
        }
        public static class TaskbarEndTask
        {
            /// <summary>
            /// Within each class, members are ordered ordinally by name, which is why Description
            /// comes before Name. A new key belongs at its sorted position rather than beside
            /// related keys.
            /// </summary>
            public static LocKey Description => new("Setting_taskbar-end-task_Description");
            public static LocKey Name => new("Setting_taskbar-end-task_Name");
        }
        /// <summary>
        /// This setting has six option keys, Option0 through Option5, so an option index for it
        /// must lie in the range 0 to 5.
        /// </summary>
        public static class TaskbarExtendedHoverTime
        {
            public static LocKey Description => new("Setting_taskbar-extended-hover-time_Description");
            public static LocKey Name => new("Setting_taskbar-extended-hover-time_Name");
            public static LocKey Option0 => new("Setting_taskbar-extended-hover-time_Option_0");
            public static LocKey Option1 => new("Setting_taskbar-extended-hover-time_Option_1");
            public static LocKey Option2 => new("Setting_taskbar-extended-hover-time_Option_2");
            public static LocKey Option3 => new("Setting_taskbar-extended-hover-time_Option_3");
            public static LocKey Option4 => new("Setting_taskbar-extended-hover-time_Option_4");
            public static LocKey Option5 => new("Setting_taskbar-extended-hover-time_Option_5");
        }
        public static class TaskbarFlashing
        {
            public static LocKey Description => new("Setting_taskbar-flashing_Description");
            public static LocKey Name => new("Setting_taskbar-flashing_Name");
        }
        public static class TaskbarLockPositionSize
        {
            public static LocKey Description => new("Setting_taskbar-lock-position-size_Description");
            public static LocKey Name => new("Setting_taskbar-lock-position-size_Name");
        }
        public static class TaskbarMeetNow
        {
            public static LocKey Description => new("Setting_taskbar-meet-now_Description");
            public static LocKey Name => new("Setting_taskbar-meet-now_Name");
        }
        /// <summary>
        /// TaskbarMultiDisplay sorts before TaskbarMultiDisplayApps because, under ordinal order, a
        /// name that is a prefix of another comes first.
        /// </summary>
        public static class TaskbarMultiDisplay
        {
            public static LocKey Description => new("Setting_taskbar-multi-display_Description");
            public static LocKey Name => new("Setting_taskbar-multi-display_Name");
        }
        /// <summary>
        /// This class has three options, indices 0 to 2. Its options are separate from
        /// TaskbarMultiDisplay, which has only Description and Name.
        /// </summary>
        public static class TaskbarMultiDisplayApps
        {
            public static LocKey Description => new("Setting_taskbar-multi-display-apps_Description");
            public static LocKey Name => new("Setting_taskbar-multi-display-apps_Name");
            public static LocKey Option0 => new("Setting_taskbar-multi-display-apps_Option_0");
            public static LocKey Option1 => new("Setting_taskbar-multi-display-apps_Option_1");
            public static LocKey Option2 => new("Setting_taskbar-multi-display-apps_Option_2");
        }
        public static class TaskbarNewsAndInterests
        {
            public static LocKey Description => new("Setting_taskbar-news-and-interests_Description");
            public static LocKey Name => new("Setting_taskbar-news-and-interests_Name");
        }
        /// <summary>
        /// There are four position options, Option0 to Option3, giving keys
        /// "Setting_taskbar-position_Option_0" through "_Option_3".
        /// </summary>
        public static class TaskbarPosition
        {
            public static LocKey Description => new("Setting_taskbar-position_Description");
            public static LocKey Name => new("Setting_taskbar-position_Name");
            public static LocKey Option0 => new("Setting_taskbar-position_Option_0");
            public static LocKey Option1 => new("Setting_taskbar-position_Option_1");
            public static LocKey Option2 => new("Setting_taskbar-position_Option_2");
            public static LocKey Option3 => new("Setting_taskbar-position_Option_3");
        }
        public static class TaskbarRecallPin
        {
            public static LocKey Description => new("Setting_taskbar-recall-pin_Description");
            public static LocKey Name => new("Setting_taskbar-recall-pin_Name");
        }
        /// <summary>
        /// A numeric segment stays as digits in the class name: "taskbar-search-box-10" becomes
        /// TaskbarSearchBox10. No prefix is needed because the digits follow letters, which C#
        /// allows in an identifier.
        /// </summary>
        public static class TaskbarSearchBox10
        {
            public static LocKey Description => new("Setting_taskbar-search-box-10_Description");
            public static LocKey Name => new("Setting_taskbar-search-box-10_Name");
            public static LocKey Option0 => new("Setting_taskbar-search-box-10_Option_0");
            public static LocKey Option1 => new("Setting_taskbar-search-box-10_Option_1");
            public static LocKey Option2 => new("Setting_taskbar-search-box-10_Option_2");
        }
        /// <summary>
        /// This class has four options where TaskbarSearchBox10 has three, so Option3 exists only
        /// here. An index valid for one class is not guaranteed to have a key in the other.
        /// </summary>
        public static class TaskbarSearchBox11
        {
            public static LocKey Description => new("Setting_taskbar-search-box-11_Description");
            public static LocKey Name => new("Setting_taskbar-search-box-11_Name");
            public static LocKey Option0 => new("Setting_taskbar-search-box-11_Option_0");
            public static LocKey Option1 => new("Setting_taskbar-search-box-11_Option_1");
            public static LocKey Option2 => new("Setting_taskbar-search-box-11_Option_2");
            public static LocKey Option3 => new("Setting_taskbar-search-box-11_Option_3");
        }
        public static class TaskbarShareWindow
        {
            public static LocKey Description => new("Setting_taskbar-share-window_Description");
            public static LocKey Name => new("Setting_taskbar-share-window_Name");
        }
        public static class TaskbarShowDesktop
        {
            public static LocKey Description => new("Setting_taskbar-show-desktop_Description");
            public static LocKey Name => new("Setting_taskbar-show-desktop_Name");
        }
        /// <summary>
        /// TaskbarSize has just two option keys, 0 and 1. TaskbarSmall below is a separate id with
        /// its own Name and Description keys.
        /// </summary>
        public static class TaskbarSize
        {
            public static LocKey Description => new("Setting_taskbar-size_Description");
            public static LocKey Name => new("Setting_taskbar-size_Name");
            public static LocKey Option0 => new("Setting_taskbar-size_Option_0");
            public static LocKey Option1 => new("Setting_taskbar-size_Option_1");
        }
        public static class TaskbarSmall
        {
            public static LocKey Description => new("Setting_taskbar-small_Description");
            public static LocKey Name => new("Setting_taskbar-small_Name");
        }
        public static class TaskbarSystemTrayIcons
        {
            public static LocKey Description => new("Setting_taskbar-system-tray-icons_Description");
            public static LocKey Name => new("Setting_taskbar-system-tray-icons_Name");
        }
        /// <summary>
        /// The trailing "-11" segment becomes "11" in TaskbarSystemTrayIcons11. That class has
        /// three options, whereas TaskbarSystemTrayIcons has none.
        /// </summary>
        public static class TaskbarSystemTrayIcons11
        {
            public static LocKey Description => new("Setting_taskbar-system-tray-icons-11_Description");
            public static LocKey Name => new("Setting_taskbar-system-tray-icons-11_Name");
            public static LocKey Option0 => new("Setting_taskbar-system-tray-icons-11_Option_0");
            public static LocKey Option1 => new("Setting_taskbar-system-tray-icons-11_Option_1");
            public static LocKey Option2 => new("Setting_taskbar-system-tray-icons-11_Option_2");
        }
        public static class TaskbarTaskView
        {
            public static LocKey Description => new("Setting_taskbar-task-view_Description");
            public static LocKey Name => new("Setting_taskbar-task-view_Name");
        }
        public static class TaskbarThumbnails
        {
            public static LocKey Description => new("Setting_taskbar-thumbnails_Description");
            public static LocKey Name => new("Setting_taskbar-thumbnails_Name");
        }
        public static class TaskbarTransparent
        {
            public static LocKey Description => new("Setting_taskbar-transparent_Description");
            public static LocKey Name => new("Setting_taskbar-transparent_Name");
            public static LocKey Option0 => new("Setting_taskbar-transparent_Option_0");
            public static LocKey Option1 => new("Setting_taskbar-transparent_Option_1");
            public static LocKey Option2 => new("Setting_taskbar-transparent_Option_2");
        }
        /// <summary>
        /// The theme group begins here because "Theme" sorts after every "Taskbar" name: at the
        /// second letter, 'h' comes after 'a'.
        /// </summary>
        public static class ThemeAccentColorStartTaskbar
        {
            public static LocKey Description => new("Setting_theme-accent-color-start-taskbar_Description");
            public static LocKey Name => new("Setting_theme-accent-color-start-taskbar_Name");
        }
        public static class ThemeAccentColorTitleBars
        {
            public static LocKey Description => new("Setting_theme-accent-color-title-bars_Description");
            public static LocKey Name => new("Setting_theme-accent-color-title-bars_Name");
        }
        public static class ThemeModeApps
        {
            public static LocKey Description => new("Setting_theme-mode-apps_Description");
            public static LocKey Name => new("Setting_theme-mode-apps_Name");
        }
        public static class ThemeModeSystem
        {
            public static LocKey Description => new("Setting_theme-mode-system_Description");
            public static LocKey Name => new("Setting_theme-mode-system_Name");
        }
        public static class ThemeModeWindows
        {
            /// <summary>
            /// ConfirmMessage and ConfirmTitle use the same id-plus-suffix pattern as Name, with
            /// the suffix written as-is. Because of the ordinal ordering they come before
            /// Description.
            /// </summary>
            public static LocKey ConfirmMessage => new("Setting_theme-mode-windows_ConfirmMessage");
            public static LocKey ConfirmTitle => new("Setting_theme-mode-windows_ConfirmTitle");
            public static LocKey Description => new("Setting_theme-mode-windows_Description");
            public static LocKey Name => new("Setting_theme-mode-windows_Name");
            /// <summary>
            /// The three options, indices 0 to 2, follow the confirm, description and name keys
            /// within this class.
            /// </summary>
            public static LocKey Option0 => new("Setting_theme-mode-windows_Option_0");
            public static LocKey Option1 => new("Setting_theme-mode-windows_Option_1");
            public static LocKey Option2 => new("Setting_theme-mode-windows_Option_2");
        }
        public static class ThemeTransparency
        {
            public static LocKey Description => new("Setting_theme-transparency_Description");
            public static LocKey Name => new("Setting_theme-transparency_Name");
        }
        public static class ThemeWallpaper
        {
            public static LocKey Description => new("Setting_theme-wallpaper_Description");
            public static LocKey Name => new("Setting_theme-wallpaper_Name");
            public static LocKey Option0 => new("Setting_theme-wallpaper_Option_0");
            public static LocKey Option1 => new("Setting_theme-wallpaper_Option_1");
            public static LocKey Option2 => new("Setting_theme-wallpaper_Option_2");
            public static LocKey Option3 => new("Setting_theme-wallpaper_Option_3");
            /// <summary>
            /// In a warning key the index follows "_OptionWarning_", so this builds
            /// "Setting_theme-wallpaper_OptionWarning_3". Its index matches Option3, the last of
            /// the four options. No warning key exists here for options 0 to 2.
            /// </summary>
            public static LocKey OptionWarning3 => new("Setting_theme-wallpaper_OptionWarning_3");
        }
        public static class ThemeWallpaperAlbum
        {
            public static LocKey Description => new("Setting_theme-wallpaper-album_Description");
            public static LocKey Name => new("Setting_theme-wallpaper-album_Name");
            /// <summary>
            /// Placeholder is another plain suffix key, giving
            /// "Setting_theme-wallpaper-album_Placeholder". This class has no option keys.
            /// </summary>
            public static LocKey Placeholder => new("Setting_theme-wallpaper-album_Placeholder");
        }
        public static class ThemeWallpaperColor
        {
            /// <summary>
            /// Browse and Custom come before Description and Name only because of the ordinal sort;
            /// none of them is an option key.
            /// </summary>
            public static LocKey Browse => new("Setting_theme-wallpaper-color_Browse");
            public static LocKey Custom => new("Setting_theme-wallpaper-color_Custom");
            public static LocKey Description => new("Setting_theme-wallpaper-color_Description");
            public static LocKey Name => new("Setting_theme-wallpaper-color_Name");
        }
        public static class ThemeWallpaperFit
        {
            public static LocKey Description => new("Setting_theme-wallpaper-fit_Description");
            public static LocKey Name => new("Setting_theme-wallpaper-fit_Name");
            /// <summary>
            /// The fit setting has six options, Option0 to Option5. ThemeWallpaperInterval below
            /// also has six, but each class keeps its own key strings.
            /// </summary>
            public static LocKey Option0 => new("Setting_theme-wallpaper-fit_Option_0");
            public static LocKey Option1 => new("Setting_theme-wallpaper-fit_Option_1");
            public static LocKey Option2 => new("Setting_theme-wallpaper-fit_Option_2");
            public static LocKey Option3 => new("Setting_theme-wallpaper-fit_Option_3");
            public static LocKey Option4 => new("Setting_theme-wallpaper-fit_Option_4");
            public static LocKey Option5 => new("Setting_theme-wallpaper-fit_Option_5");
        }
        public static class ThemeWallpaperInterval
        {
            public static LocKey Description => new("Setting_theme-wallpaper-interval_Description");
            public static LocKey Name => new("Setting_theme-wallpaper-interval_Name");
            public static LocKey Option0 => new("Setting_theme-wallpaper-interval_Option_0");
            public static LocKey Option1 => new("Setting_theme-wallpaper-interval_Option_1");
            public static LocKey Option2 => new("Setting_theme-wallpaper-interval_Option_2");
            public static LocKey Option3 => new("Setting_theme-wallpaper-interval_Option_3");
            public static LocKey Option4 => new("Setting_theme-wallpaper-interval_Option_4");
            public static LocKey Option5 => new("Setting_theme-wallpaper-interval_Option_5");
        }
        public static class ThemeWallpaperPicture
        {
            public static LocKey Browse => new("Setting_theme-wallpaper-picture_Browse");
            public static LocKey Chosen => new("Setting_theme-wallpaper-picture_Chosen");
            public static LocKey Description => new("Setting_theme-wallpaper-picture_Description");
            public static LocKey Name => new("Setting_theme-wallpaper-picture_Name");
            /// <summary>
            /// Some option keys carry a kebab-case name instead of an index after "_Option_".
            /// "windows-10" becomes the member name OptionWindows10, and "windows-11-dark" becomes
            /// OptionWindows11Dark.
            /// </summary>
            public static LocKey OptionWindows10 => new("Setting_theme-wallpaper-picture_Option_windows-10");
            public static LocKey OptionWindows11Dark => new("Setting_theme-wallpaper-picture_Option_windows-11-dark");
            public static LocKey OptionWindows11Light => new("Setting_theme-wallpaper-picture_Option_windows-11-light");
            /// <summary>
            /// Recent sorts after OptionWindows11Light because 'R' follows 'O' ordinally.
            /// </summary>
            public static LocKey Recent => new("Setting_theme-wallpaper-picture_Recent");
        }
        public static class ThemeWallpaperShuffle
        {
            public static LocKey Description => new("Setting_theme-wallpaper-shuffle_Description");
            public static LocKey Name => new("Setting_theme-wallpaper-shuffle_Name");
        }
        /// <summary>
        /// TranslucentSelection follows the Theme classes because 'r' sorts after 'h' at the second
        /// letter.
        /// </summary>
        public static class TranslucentSelection
        {
            public static LocKey Description => new("Setting_translucent-selection_Description");
            public static LocKey Name => new("Setting_translucent-selection_Name");
        }
        /// <summary>
        /// The id "ui-effects" becomes UiEffects; only the first letter of each segment is raised.
        /// </summary>
        public static class UiEffects
        {
            public static LocKey Description => new("Setting_ui-effects_Description");
            public static LocKey Name => new("Setting_ui-effects_Name");
        }
        public static class UpdatesDeliveryOptimization
        {
            public static LocKey Description => new("Setting_updates-delivery-optimization_Description");
            public static LocKey Name => new("Setting_updates-delivery-optimization_Name");
            /// <summary>
            /// The delivery optimization setting has three options, indices 0 to 2.
            /// </summary>
            public static LocKey Option0 => new("Setting_updates-delivery-optimization_Option_0");
            public static LocKey Option1 => new("Setting_updates-delivery-optimization_Option_1");
            public static LocKey Option2 => new("Setting_updates-delivery-optimization_Option_2");
        }
        public static class UpdatesDriverCoinstallers
        {
            public static LocKey Description => new("Setting_updates-driver-coinstallers_Description");
            public static LocKey Name => new("Setting_updates-driver-coinstallers_Name");
        }
        public static class UpdatesDriverControls
        {
            public static LocKey Description => new("Setting_updates-driver-controls_Description");
            public static LocKey Name => new("Setting_updates-driver-controls_Name");
        }
        public static class UpdatesLatestUpdates
        {
            public static LocKey Description => new("Setting_updates-latest-updates_Description");
            public static LocKey Name => new("Setting_updates-latest-updates_Name");
        }
        public static class UpdatesMeteredConnection
        {
            public static LocKey Description => new("Setting_updates-metered-connection_Description");
            public static LocKey Name => new("Setting_updates-metered-connection_Name");
        }
        public static class UpdatesNotificationLevel
        {
            public static LocKey Description => new("Setting_updates-notification-level_Description");
            public static LocKey Name => new("Setting_updates-notification-level_Name");
            public static LocKey Option0 => new("Setting_updates-notification-level_Option_0");
            public static LocKey Option1 => new("Setting_updates-notification-level_Option_1");
            public static LocKey Option2 => new("Setting_updates-notification-level_Option_2");
            /// <summary>
            /// This warning key builds "Setting_updates-notification-level_OptionWarning_2",
            /// matching Option2, the last of the three options.
            /// </summary>
            public static LocKey OptionWarning2 => new("Setting_updates-notification-level_OptionWarning_2");
        }
        public static class UpdatesOtherProducts
        {
            public static LocKey Description => new("Setting_updates-other-products_Description");
            public static LocKey Name => new("Setting_updates-other-products_Name");
        }
        /// <summary>
        /// The policy mode setting has the most keys here. It has five options (0 to 4), one
        /// tooltip per option, and warnings for indices 2 and 3 only. The ordinal sort places all
        /// Option keys first, then all OptionTooltip keys, then the OptionWarning keys, so keys for
        /// the same index are not next to each other.
        /// </summary>
        public static class UpdatesPolicyMode
        {
            public static LocKey Description => new("Setting_updates-policy-mode_Description");
            public static LocKey Name => new("Setting_updates-policy-mode_Name");
            public static LocKey Option0 => new("Setting_updates-policy-mode_Option_0");
            public static LocKey Option1 => new("Setting_updates-policy-mode_Option_1");
            public static LocKey Option2 => new("Setting_updates-policy-mode_Option_2");
            public static LocKey Option3 => new("Setting_updates-policy-mode_Option_3");
            public static LocKey Option4 => new("Setting_updates-policy-mode_Option_4");
            /// <summary>
            /// A tooltip key puts the index after "_OptionTooltip_", so OptionTooltip0 yields
            /// "Setting_updates-policy-mode_OptionTooltip_0" and pairs with Option0.
            /// </summary>
            public static LocKey OptionTooltip0 => new("Setting_updates-policy-mode_OptionTooltip_0");
            public static LocKey OptionTooltip1 => new("Setting_updates-policy-mode_OptionTooltip_1");
            public static LocKey OptionTooltip2 => new("Setting_updates-policy-mode_OptionTooltip_2");
            public static LocKey OptionTooltip3 => new("Setting_updates-policy-mode_OptionTooltip_3");
            public static LocKey OptionTooltip4 => new("Setting_updates-policy-mode_OptionTooltip_4");
            /// <summary>
            /// Only indices 2 and 3 have warning keys in this class, so options 0, 1 and 4 have
            /// tooltips but no warning key.
            /// </summary>
            public static LocKey OptionWarning2 => new("Setting_updates-policy-mode_OptionWarning_2");
            public static LocKey OptionWarning3 => new("Setting_updates-policy-mode_OptionWarning_3");
        }
        public static class UpdatesRestartAsap
        {
            public static LocKey Description => new("Setting_updates-restart-asap_Description");
            public static LocKey Name => new("Setting_updates-restart-asap_Name");
        }
        public static class UpdatesRestartNotification
        {
            public static LocKey Description => new("Setting_updates-restart-notification_Description");
            public static LocKey Name => new("Setting_updates-restart-notification_Name");
        }
        public static class UpdatesRestartOptions
        {
            public static LocKey Description => new("Setting_updates-restart-options_Description");
            public static LocKey Name => new("Setting_updates-restart-options_Name");
        }
        public static class UpdatesStoreAutoDownload
        {
            public static LocKey Description => new("Setting_updates-store-auto-download_Description");
            public static LocKey Name => new("Setting_updates-store-auto-download_Name");
        }
        /// <summary>
        /// A digit inside a segment is kept, so "usb3-link-power-management" becomes
        /// Usb3LinkPowerManagement. It sorts before UsbHub because '3' comes before 'H' ordinally.
        /// </summary>
        public static class Usb3LinkPowerManagement
        {
            public static LocKey Description => new("Setting_usb3-link-power-management_Description");
            public static LocKey Name => new("Setting_usb3-link-power-management_Name");
        }
        /// <summary>
        /// The id here starts with "usb-" rather than "usb3-", so its key strings share no id with
        /// the class above even though both class names begin with Usb.
        /// </summary>
        public static class UsbHubSelectiveSuspendTimeout
        {
            public static LocKey Description => new("Setting_usb-hub-selective-suspend-timeout_Description");
            public static LocKey Name => new("Setting_usb-hub-selective-suspend-timeout_Name");
        }
        public static class UsbSelectiveSuspend
        {
            public static LocKey Description => new("Setting_usb-selective-suspend_Description");
            public static LocKey Name => new("Setting_usb-selective-suspend_Name");
        }
        /// <summary>
        /// The visual effects mode setting has four options, Option0 to Option3.
        /// </summary>
        public static class VisualEffectsMode
        {
            public static LocKey Description => new("Setting_visual-effects-mode_Description");
            public static LocKey Name => new("Setting_visual-effects-mode_Name");
            public static LocKey Option0 => new("Setting_visual-effects-mode_Option_0");
            public static LocKey Option1 => new("Setting_visual-effects-mode_Option_1");
            public static LocKey Option2 => new("Setting_visual-effects-mode_Option_2");
            public static LocKey Option3 => new("Setting_visual-effects-mode_Option_3");
        }
        public static class WindowAnimation
        {
            public static LocKey Description => new("Setting_window-animation_Description");
            public static LocKey Name => new("Setting_window-animation_Name");
        }
        /// <summary>
        /// WindowShadows comes before WindowsPushnotifications because ordinal order compares
        /// character codes, and uppercase 'S' sorts before lowercase 's'.
        /// </summary>
        public static class WindowShadows
        {
            public static LocKey Description => new("Setting_window-shadows_Description");
            public static LocKey Name => new("Setting_window-shadows_Name");
        }
        /// <summary>
        /// "pushnotifications" is a single id segment with no hyphen, so only its first letter is
        /// capitalized and the name stays WindowsPushnotifications.
        /// </summary>
        public static class WindowsPushnotifications
        {
            public static LocKey Description => new("Setting_windows-pushnotifications_Description");
            public static LocKey Name => new("Setting_windows-pushnotifications_Name");
        }
        /// <summary>
        /// WirelessPowerMode is the last class in this region because "Wir" sorts after "Win" ('r'
        /// after 'n'). Like most classes here, it holds only Description and Name.
        /// </summary>
        public static class WirelessPowerMode
        {
            public static LocKey Description => new("Setting_wireless-power-mode_Description");
            public static LocKey Name => new("Setting_wireless-power-mode_Name");
        }
    }
    // <GENERATED-FLAT-SUBCLASSES END>
}
