/*
 * Holds localization keys for settings, grouped one nested static class per setting under
 * LocKey.Setting. Each static property builds a new LocKey from a fixed string literal every time
 * it is read, so callers pass a typed value instead of raw text. Every literal here follows one
 * pattern: Setting_, then the setting id in lowercase hyphenated form, then an underscore and the
 * property name. Numbered options are written as _Option_N. No state is shared and no call order
 * matters, because each getter only wraps a constant.
 */
namespace Jaltanix.Core.Features.Common.Localization;

/// <summary>
/// Strongly-typed localization keys.
/// Hierarchical structure: Module → SettingId → Property
/// </summary>
public readonly partial struct LocKey : IEquatable<LocKey>
{
    public static partial class Setting
    {
        public static partial class ProcessorPerformanceBoostMode
        {
            /// <summary>
            /// Reading Name wraps the literal in a fresh LocKey. ProcessorPerformanceBoostMode
            /// offers Name alone, with no Description key beside it, so a caller asking this class
            /// for a description has nothing to read.
            /// </summary>
            public static LocKey Name => new("Setting_processor-performance-boost-mode_Name");
        }

        /// <summary>
        /// The id segment is the class name split before each capital, lowercased and joined with
        /// hyphens. ProcessorPerformanceDecreasePolicy becomes
        /// processor-performance-decrease-policy, so Name yields
        /// Setting_processor-performance-decrease-policy_Name.
        /// </summary>
        public static class ProcessorPerformanceDecreasePolicy
        {
            /// <summary>
            /// Description and Name differ only in the final suffix, so both keys of one setting
            /// share the prefix Setting_processor-performance-decrease-policy_ and sort next to
            /// each other.
            /// </summary>
            public static LocKey Description => new("Setting_processor-performance-decrease-policy_Description");
            public static LocKey Name => new("Setting_processor-performance-decrease-policy_Name");
        }

        /// <summary>
        /// The Policy and Threshold classes share their first three id words, so the last word
        /// alone keeps their keys apart. Copying a literal between them without changing that word
        /// would make both settings carry the same key string.
        /// </summary>
        public static class ProcessorPerformanceDecreaseThreshold
        {
            public static LocKey Description => new("Setting_processor-performance-decrease-threshold_Description");
            public static LocKey Name => new("Setting_processor-performance-decrease-threshold_Name");
        }

        /// <summary>
        /// This mirrors ProcessorPerformanceDecreasePolicy, with decrease replaced by increase in
        /// the id segment and nothing else changed.
        /// </summary>
        public static class ProcessorPerformanceIncreasePolicy
        {
            public static LocKey Description => new("Setting_processor-performance-increase-policy_Description");
            public static LocKey Name => new("Setting_processor-performance-increase-policy_Name");
        }

        /// <summary>
        /// This mirrors ProcessorPerformanceDecreaseThreshold in the same way, giving
        /// Setting_processor-performance-increase-threshold_Description and _Name.
        /// </summary>
        public static class ProcessorPerformanceIncreaseThreshold
        {
            public static LocKey Description => new("Setting_processor-performance-increase-threshold_Description");
            public static LocKey Name => new("Setting_processor-performance-increase-threshold_Name");
        }

        /// <summary>
        /// There are four option keys, Option0 to Option3, and each one copies its trailing digit
        /// into the literal. For example, Option2 yields Setting_region-currency-decimal_Option_2.
        /// No member exists for a fifth index.
        /// </summary>
        public static class RegionCurrencyDecimal
        {
            public static LocKey Description => new("Setting_region-currency-decimal_Description");
            public static LocKey Name => new("Setting_region-currency-decimal_Name");
            /// <summary>
            /// The literal puts an underscore between Option and the digit, which the member name
            /// Option0 lacks. A text search across keys must allow for that extra underscore.
            /// </summary>
            public static LocKey Option0 => new("Setting_region-currency-decimal_Option_0");
            public static LocKey Option1 => new("Setting_region-currency-decimal_Option_1");
            public static LocKey Option2 => new("Setting_region-currency-decimal_Option_2");
            public static LocKey Option3 => new("Setting_region-currency-decimal_Option_3");
        }

        /// <summary>
        /// Besides Description and Name, this setting has a Warning key. It is built the same way
        /// with the suffix _Warning.
        /// </summary>
        public static class RegionDisplayLanguage
        {
            public static LocKey Description => new("Setting_region-display-language_Description");
            public static LocKey Name => new("Setting_region-display-language_Name");
            public static LocKey Warning => new("Setting_region-display-language_Warning");
        }

        /// <summary>
        /// There are seven option keys, Option0 to Option6, each wrapping
        /// Setting_region-first-day-of-week_Option_N with N equal to the member's digit. Nothing
        /// derives a key from an index, so adding a choice needs a new member with its own literal.
        /// </summary>
        public static class RegionFirstDayOfWeek
        {
            public static LocKey Description => new("Setting_region-first-day-of-week_Description");
            public static LocKey Name => new("Setting_region-first-day-of-week_Name");
            public static LocKey Option0 => new("Setting_region-first-day-of-week_Option_0");
            public static LocKey Option1 => new("Setting_region-first-day-of-week_Option_1");
            public static LocKey Option2 => new("Setting_region-first-day-of-week_Option_2");
            public static LocKey Option3 => new("Setting_region-first-day-of-week_Option_3");
            public static LocKey Option4 => new("Setting_region-first-day-of-week_Option_4");
            public static LocKey Option5 => new("Setting_region-first-day-of-week_Option_5");
            public static LocKey Option6 => new("Setting_region-first-day-of-week_Option_6");
        }

        /// <summary>
        /// RegionFormat has only Description and Name, so it offers no option keys for a caller to
        /// list.
        /// </summary>
        public static class RegionFormat
        {
            public static LocKey Description => new("Setting_region-format_Description");
            public static LocKey Name => new("Setting_region-format_Name");
        }

        /// <summary>
        /// The id segment is region-home-location, and the keys end in _Description and _Name.
        /// </summary>
        public static class RegionHomeLocation
        {
            public static LocKey Description => new("Setting_region-home-location_Description");
            public static LocKey Name => new("Setting_region-home-location_Name");
        }

        /// <summary>
        /// The keys follow the same two-member pattern, built on region-keyboard-layout.
        /// </summary>
        public static class RegionKeyboardLayout
        {
            public static LocKey Description => new("Setting_region-keyboard-layout_Description");
            public static LocKey Name => new("Setting_region-keyboard-layout_Name");
        }

        /// <summary>
        /// There are two option keys, indices 0 and 1, each built as
        /// Setting_region-list-separator_Option_N.
        /// </summary>
        public static class RegionListSeparator
        {
            public static LocKey Description => new("Setting_region-list-separator_Description");
            public static LocKey Name => new("Setting_region-list-separator_Name");
            public static LocKey Option0 => new("Setting_region-list-separator_Option_0");
            public static LocKey Option1 => new("Setting_region-list-separator_Option_1");
        }

        /// <summary>
        /// There are two option keys, indices 0 and 1, the same shape as RegionListSeparator, under
        /// the id segment region-measurement-system.
        /// </summary>
        public static class RegionMeasurementSystem
        {
            public static LocKey Description => new("Setting_region-measurement-system_Description");
            public static LocKey Name => new("Setting_region-measurement-system_Name");
            public static LocKey Option0 => new("Setting_region-measurement-system_Option_0");
            public static LocKey Option1 => new("Setting_region-measurement-system_Option_1");
        }

        /// <summary>
        /// There are four option keys, 0 through 3, the same count as RegionCurrencyDecimal. The
        /// literals differ only in the id segment, region-number-decimal.
        /// </summary>
        public static class RegionNumberDecimal
        {
            public static LocKey Description => new("Setting_region-number-decimal_Description");
            public static LocKey Name => new("Setting_region-number-decimal_Name");
            public static LocKey Option0 => new("Setting_region-number-decimal_Option_0");
            public static LocKey Option1 => new("Setting_region-number-decimal_Option_1");
            public static LocKey Option2 => new("Setting_region-number-decimal_Option_2");
            public static LocKey Option3 => new("Setting_region-number-decimal_Option_3");
        }

        /// <summary>
        /// The id segment is region-set-time-automatically. RegionSetTimeZoneAutomatically below
        /// differs only by the added -zone- inside its segment.
        /// </summary>
        public static class RegionSetTimeAutomatically
        {
            public static LocKey Description => new("Setting_region-set-time-automatically_Description");
            public static LocKey Name => new("Setting_region-set-time-automatically_Name");
        }

        /// <summary>
        /// The extra word Zone becomes -zone- between time and automatically, giving
        /// Setting_region-set-time-zone-automatically_Name.
        /// </summary>
        public static class RegionSetTimeZoneAutomatically
        {
            public static LocKey Description => new("Setting_region-set-time-zone-automatically_Description");
            public static LocKey Name => new("Setting_region-set-time-zone-automatically_Name");
        }

        /// <summary>
        /// The keys follow the two-member pattern on region-short-date.
        /// </summary>
        public static class RegionShortDate
        {
            public static LocKey Description => new("Setting_region-short-date_Description");
            public static LocKey Name => new("Setting_region-short-date_Name");
        }

        /// <summary>
        /// The keys follow the two-member pattern on region-system-locale.
        /// </summary>
        public static class RegionSystemLocale
        {
            public static LocKey Description => new("Setting_region-system-locale_Description");
            public static LocKey Name => new("Setting_region-system-locale_Name");
        }

        /// <summary>
        /// The keys follow the two-member pattern on region-time-zone. The prefix
        /// Setting_region-time-zone_ does not match RegionSetTimeZoneAutomatically's keys, because
        /// that segment begins region-set-.
        /// </summary>
        public static class RegionTimeZone
        {
            public static LocKey Description => new("Setting_region-time-zone_Description");
            public static LocKey Name => new("Setting_region-time-zone_Name");
        }

        /// <summary>
        /// The id segment starts with reserve- and has no Region or Security word, so the keys read
        /// Setting_reserve-battery-level_Description and Setting_reserve-battery-level_Name.
        /// </summary>
        public static class ReserveBatteryLevel
        {
            public static LocKey Description => new("Setting_reserve-battery-level_Description");
            public static LocKey Name => new("Setting_reserve-battery-level_Name");
        }

        /// <summary>
        /// There are four option keys, Option0 to Option3, each built as
        /// Setting_security-app-install-source_Option_N.
        /// </summary>
        public static class SecurityAppInstallSource
        {
            public static LocKey Description => new("Setting_security-app-install-source_Description");
            public static LocKey Name => new("Setting_security-app-install-source_Name");
            public static LocKey Option0 => new("Setting_security-app-install-source_Option_0");
            public static LocKey Option1 => new("Setting_security-app-install-source_Option_1");
            public static LocKey Option2 => new("Setting_security-app-install-source_Option_2");
            public static LocKey Option3 => new("Setting_security-app-install-source_Option_3");
        }

        /// <summary>
        /// The keys follow the two-member pattern on security-automatic-maintenance.
        /// </summary>
        public static class SecurityAutomaticMaintenance
        {
            public static LocKey Description => new("Setting_security-automatic-maintenance_Description");
            public static LocKey Name => new("Setting_security-automatic-maintenance_Name");
        }

        public static class SecurityBitlockerAutoEncryption
        {
            public static LocKey Description => new("Setting_security-bitlocker-auto-encryption_Description");
            public static LocKey Name => new("Setting_security-bitlocker-auto-encryption_Name");
        }

        /// <summary>
        /// The keys follow the two-member pattern on security-developer-mode.
        /// </summary>
        public static class SecurityDeveloperMode
        {
            public static LocKey Description => new("Setting_security-developer-mode_Description");
            public static LocKey Name => new("Setting_security-developer-mode_Name");
        }

        /// <summary>
        /// The keys follow the two-member pattern on security-error-reporting.
        /// </summary>
        public static class SecurityErrorReporting
        {
            public static LocKey Description => new("Setting_security-error-reporting_Description");
            public static LocKey Name => new("Setting_security-error-reporting_Name");
        }

        /// <summary>
        /// There are five option keys, Option0 to Option4. Together with SecurityUacLevel, this is
        /// the largest option set among the Security classes.
        /// </summary>
        public static class SecurityPowershellExecutionPolicy
        {
            public static LocKey Description => new("Setting_security-powershell-execution-policy_Description");
            public static LocKey Name => new("Setting_security-powershell-execution-policy_Name");
            public static LocKey Option0 => new("Setting_security-powershell-execution-policy_Option_0");
            public static LocKey Option1 => new("Setting_security-powershell-execution-policy_Option_1");
            public static LocKey Option2 => new("Setting_security-powershell-execution-policy_Option_2");
            public static LocKey Option3 => new("Setting_security-powershell-execution-policy_Option_3");
            public static LocKey Option4 => new("Setting_security-powershell-execution-policy_Option_4");
        }

        /// <summary>
        /// The keys follow the two-member pattern on security-remote-assistance.
        /// </summary>
        public static class SecurityRemoteAssistance
        {
            public static LocKey Description => new("Setting_security-remote-assistance_Description");
            public static LocKey Name => new("Setting_security-remote-assistance_Name");
        }

        /// <summary>
        /// There are three option keys, indices 0 to 2, each built as
        /// Setting_security-smart-app-control_Option_N.
        /// </summary>
        public static class SecuritySmartAppControl
        {
            public static LocKey Description => new("Setting_security-smart-app-control_Description");
            public static LocKey Name => new("Setting_security-smart-app-control_Name");
            public static LocKey Option0 => new("Setting_security-smart-app-control_Option_0");
            public static LocKey Option1 => new("Setting_security-smart-app-control_Option_1");
            public static LocKey Option2 => new("Setting_security-smart-app-control_Option_2");
        }

        /// <summary>
        /// There are five option keys, 0 through 4. Uac is a single capitalised word, so the id
        /// segment is security-uac-level with no hyphen inside uac.
        /// </summary>
        public static class SecurityUacLevel
        {
            public static LocKey Description => new("Setting_security-uac-level_Description");
            public static LocKey Name => new("Setting_security-uac-level_Name");
            public static LocKey Option0 => new("Setting_security-uac-level_Option_0");
            public static LocKey Option1 => new("Setting_security-uac-level_Option_1");
            public static LocKey Option2 => new("Setting_security-uac-level_Option_2");
            public static LocKey Option3 => new("Setting_security-uac-level_Option_3");
            public static LocKey Option4 => new("Setting_security-uac-level_Option_4");
        }

        /// <summary>
        /// Wifi is a single capitalised word, so the id segment is security-wifi-sense.
        /// </summary>
        public static class SecurityWifiSense
        {
            public static LocKey Description => new("Setting_security-wifi-sense_Description");
            public static LocKey Name => new("Setting_security-wifi-sense_Name");
        }

        /// <summary>
        /// The keys follow the two-member pattern on security-workplace-join-messages.
        /// </summary>
        public static class SecurityWorkplaceJoinMessages
        {
            public static LocKey Description => new("Setting_security-workplace-join-messages_Description");
            public static LocKey Name => new("Setting_security-workplace-join-messages_Name");
        }

        /// <summary>
        /// Wpbt is a single capitalised word, so the id segment is security-wpbt-execution.
        /// </summary>
        public static class SecurityWpbtExecution
        {
            public static LocKey Description => new("Setting_security-wpbt-execution_Description");
            public static LocKey Name => new("Setting_security-wpbt-execution_Name");
        }

        /// <summary>
        /// ShowThumbnails has only Description and Name, built on show-thumbnails with no group
        /// word in front.
        /// </summary>
        public static class ShowThumbnails
        {
            public static LocKey Description => new("Setting_show-thumbnails_Description");
            public static LocKey Name => new("Setting_show-thumbnails_Name");
        }

        /// <summary>
        /// The keys follow the two-member pattern on sleep-button-action. No option keys are
        /// defined for it.
        /// </summary>
        public static class SleepButtonAction
        {
            public static LocKey Description => new("Setting_sleep-button-action_Description");
            public static LocKey Name => new("Setting_sleep-button-action_Name");
        }

        /// <summary>
        /// The keys follow the two-member pattern on smooth-scroll-listboxes.
        /// </summary>
        public static class SmoothScrollListboxes
        {
            public static LocKey Description => new("Setting_smooth-scroll-listboxes_Description");
            public static LocKey Name => new("Setting_smooth-scroll-listboxes_Name");
        }

        /// <summary>
        /// Sound settings share the sound- start of their id segment, for example
        /// Setting_sound-accessibility-activation_Name.
        /// </summary>
        public static class SoundAccessibilityActivation
        {
            public static LocKey Description => new("Setting_sound-accessibility-activation_Description");
            public static LocKey Name => new("Setting_sound-accessibility-activation_Name");
        }

        /// <summary>
        /// This shares sound-accessibility- with the class above, and only the last word, warnings,
        /// separates the two segments.
        /// </summary>
        public static class SoundAccessibilityWarnings
        {
            public static LocKey Description => new("Setting_sound-accessibility-warnings_Description");
            public static LocKey Name => new("Setting_sound-accessibility-warnings_Name");
        }

        /// <summary>
        /// There are four option keys, Option0 to Option3, each built as
        /// Setting_sound-communication-ducking_Option_N.
        /// </summary>
        public static class SoundCommunicationDucking
        {
            public static LocKey Description => new("Setting_sound-communication-ducking_Description");
            public static LocKey Name => new("Setting_sound-communication-ducking_Name");
            public static LocKey Option0 => new("Setting_sound-communication-ducking_Option_0");
            public static LocKey Option1 => new("Setting_sound-communication-ducking_Option_1");
            public static LocKey Option2 => new("Setting_sound-communication-ducking_Option_2");
            public static LocKey Option3 => new("Setting_sound-communication-ducking_Option_3");
        }

        /// <summary>
        /// The keys follow the two-member pattern on sound-narrator-audio-ducking. No option keys
        /// are defined, unlike SoundCommunicationDucking.
        /// </summary>
        public static class SoundNarratorAudioDucking
        {
            public static LocKey Description => new("Setting_sound-narrator-audio-ducking_Description");
            public static LocKey Name => new("Setting_sound-narrator-audio-ducking_Name");
        }

        /// <summary>
        /// The keys follow the two-member pattern on sound-startup.
        /// </summary>
        public static class SoundStartup
        {
            public static LocKey Description => new("Setting_sound-startup_Description");
            public static LocKey Name => new("Setting_sound-startup_Name");
        }

        /// <summary>
        /// The id segment sound-voice-activation is also the start of
        /// SoundVoiceActivationLastUsed's segment.
        /// </summary>
        public static class SoundVoiceActivation
        {
            public static LocKey Description => new("Setting_sound-voice-activation_Description");
            public static LocKey Name => new("Setting_sound-voice-activation_Name");
        }

        /// <summary>
        /// A prefix match on Setting_sound-voice-activation would catch this setting and
        /// SoundVoiceActivation alike. Matching up to the following underscore keeps them apart,
        /// because this segment continues with -last-used.
        /// </summary>
        public static class SoundVoiceActivationLastUsed
        {
            public static LocKey Description => new("Setting_sound-voice-activation-last-used_Description");
            public static LocKey Name => new("Setting_sound-voice-activation-last-used_Name");
        }

        /// <summary>
        /// There are three option keys, indices 0 to 2, each built as
        /// Setting_start-all-apps-view_Option_N.
        /// </summary>
        public static class StartAllAppsView
        {
            public static LocKey Description => new("Setting_start-all-apps-view_Description");
            public static LocKey Name => new("Setting_start-all-apps-view_Name");
            public static LocKey Option0 => new("Setting_start-all-apps-view_Option_0");
            public static LocKey Option1 => new("Setting_start-all-apps-view_Option_1");
            public static LocKey Option2 => new("Setting_start-all-apps-view_Option_2");
        }

        /// <summary>
        /// The keys follow the two-member pattern on start-disable-bing-search-results.
        /// </summary>
        public static class StartDisableBingSearchResults
        {
            public static LocKey Description => new("Setting_start-disable-bing-search-results_Description");
            public static LocKey Name => new("Setting_start-disable-bing-search-results_Name");
        }

        /// <summary>
        /// The keys follow the two-member pattern on start-jump-list-recent-items.
        /// </summary>
        public static class StartJumpListRecentItems
        {
            public static LocKey Description => new("Setting_start-jump-list-recent-items_Description");
            public static LocKey Name => new("Setting_start-jump-list-recent-items_Name");
        }

        /// <summary>
        /// Beyond Description and Name, this class has three confirmation keys: ConfirmTitle,
        /// ConfirmMessage and ConfirmCheckbox. The trailing 10 splits off as its own segment,
        /// giving Setting_start-menu-clean-10_ConfirmTitle.
        /// </summary>
        public static class StartMenuClean10
        {
            public static LocKey ConfirmCheckbox => new("Setting_start-menu-clean-10_ConfirmCheckbox");
            public static LocKey ConfirmMessage => new("Setting_start-menu-clean-10_ConfirmMessage");
            public static LocKey ConfirmTitle => new("Setting_start-menu-clean-10_ConfirmTitle");
            public static LocKey Description => new("Setting_start-menu-clean-10_Description");
            public static LocKey Name => new("Setting_start-menu-clean-10_Name");
        }

        /// <summary>
        /// This has the same five members as StartMenuClean10, and only the id segment,
        /// start-menu-clean-11, differs. Picking the wrong class returns the other setting's
        /// confirmation keys.
        /// </summary>
        public static class StartMenuClean11
        {
            public static LocKey ConfirmCheckbox => new("Setting_start-menu-clean-11_ConfirmCheckbox");
            public static LocKey ConfirmMessage => new("Setting_start-menu-clean-11_ConfirmMessage");
            public static LocKey ConfirmTitle => new("Setting_start-menu-clean-11_ConfirmTitle");
            public static LocKey Description => new("Setting_start-menu-clean-11_Description");
            public static LocKey Name => new("Setting_start-menu-clean-11_Name");
        }

        /// <summary>
        /// There are three option keys, indices 0 to 2, each built as
        /// Setting_start-menu-layout_Option_N.
        /// </summary>
        public static class StartMenuLayout
        {
            public static LocKey Description => new("Setting_start-menu-layout_Description");
            public static LocKey Name => new("Setting_start-menu-layout_Name");
            public static LocKey Option0 => new("Setting_start-menu-layout_Option_0");
            public static LocKey Option1 => new("Setting_start-menu-layout_Option_1");
            public static LocKey Option2 => new("Setting_start-menu-layout_Option_2");
        }

        /// <summary>
        /// The keys follow the two-member pattern on start-menu-recommendations. Its segment starts
        /// differently from StartRecommendedSection's, so the two do not share a key prefix.
        /// </summary>
        public static class StartMenuRecommendations
        {
            public static LocKey Description => new("Setting_start-menu-recommendations_Description");
            public static LocKey Name => new("Setting_start-menu-recommendations_Name");
        }

        /// <summary>
        /// There are three option keys, indices 0 to 2, each built as
        /// Setting_start-menu-size_Option_N.
        /// </summary>
        public static class StartMenuSize
        {
            public static LocKey Description => new("Setting_start-menu-size_Description");
            public static LocKey Name => new("Setting_start-menu-size_Name");
            public static LocKey Option0 => new("Setting_start-menu-size_Option_0");
            public static LocKey Option1 => new("Setting_start-menu-size_Option_1");
            public static LocKey Option2 => new("Setting_start-menu-size_Option_2");
        }

        /// <summary>
        /// StartPowerHibernateOption, StartPowerLockOption and StartPowerSleepOption share one
        /// shape and differ only in the middle word of the id segment.
        /// </summary>
        public static class StartPowerHibernateOption
        {
            public static LocKey Description => new("Setting_start-power-hibernate-option_Description");
            public static LocKey Name => new("Setting_start-power-hibernate-option_Name");
        }

        /// <summary>
        /// The keys follow the same shape, built on start-power-lock-option.
        /// </summary>
        public static class StartPowerLockOption
        {
            public static LocKey Description => new("Setting_start-power-lock-option_Description");
            public static LocKey Name => new("Setting_start-power-lock-option_Name");
        }

        /// <summary>
        /// The keys follow the same shape, built on start-power-sleep-option.
        /// </summary>
        public static class StartPowerSleepOption
        {
            public static LocKey Description => new("Setting_start-power-sleep-option_Description");
            public static LocKey Name => new("Setting_start-power-sleep-option_Name");
        }

        /// <summary>
        /// There are two option keys plus OptionWarning1. Only index 1 has a warning key, so there
        /// is no OptionWarning0 to pair with Option0.
        /// </summary>
        public static class StartRecommendedSection
        {
            public static LocKey Description => new("Setting_start-recommended-section_Description");
            public static LocKey Name => new("Setting_start-recommended-section_Name");
            public static LocKey Option0 => new("Setting_start-recommended-section_Option_0");
            public static LocKey Option1 => new("Setting_start-recommended-section_Option_1");
            /// <summary>
            /// The index follows _OptionWarning_, giving
            /// Setting_start-recommended-section_OptionWarning_1. The underscore before the digit
            /// is again absent from the member name.
            /// </summary>
            public static LocKey OptionWarning1 => new("Setting_start-recommended-section_OptionWarning_1");
        }

        /// <summary>
        /// The keys follow the two-member pattern on start-show-account-notifications.
        /// </summary>
        public static class StartShowAccountNotifications
        {
            public static LocKey Description => new("Setting_start-show-account-notifications_Description");
            public static LocKey Name => new("Setting_start-show-account-notifications_Name");
        }

        /// <summary>
        /// The keys follow the two-member pattern on start-show-all-apps-section.
        /// </summary>
        public static class StartShowAllAppsSection
        {
            public static LocKey Description => new("Setting_start-show-all-apps-section_Description");
            public static LocKey Name => new("Setting_start-show-all-apps-section_Name");
        }

        /// <summary>
        /// The keys follow the two-member pattern on start-show-frequent-list.
        /// </summary>
        public static class StartShowFrequentList
        {
            public static LocKey Description => new("Setting_start-show-frequent-list_Description");
            public static LocKey Name => new("Setting_start-show-frequent-list_Name");
        }

        /// <summary>
        /// The keys follow the two-member pattern on start-show-pinned-section.
        /// </summary>
        public static class StartShowPinnedSection
        {
            public static LocKey Description => new("Setting_start-show-pinned-section_Description");
            public static LocKey Name => new("Setting_start-show-pinned-section_Name");
        }

        /// <summary>
        /// The id segment start-show-recent-section shares start-show-recent with
        /// StartShowRecentlyAddedApps. The next character, a hyphen here and ly there, keeps them
        /// apart.
        /// </summary>
        public static class StartShowRecentSection
        {
            public static LocKey Description => new("Setting_start-show-recent-section_Description");
            public static LocKey Name => new("Setting_start-show-recent-section_Name");
        }

        /// <summary>
        /// The keys follow the two-member pattern on start-show-recently-added-apps.
        /// </summary>
        public static class StartShowRecentlyAddedApps
        {
            public static LocKey Description => new("Setting_start-show-recently-added-apps_Description");
            public static LocKey Name => new("Setting_start-show-recently-added-apps_Name");
        }

        /// <summary>
        /// The keys follow the two-member pattern on start-show-recommended-files.
        /// </summary>
        public static class StartShowRecommendedFiles
        {
            public static LocKey Description => new("Setting_start-show-recommended-files_Description");
            public static LocKey Name => new("Setting_start-show-recommended-files_Name");
        }

        /// <summary>
        /// The keys follow the two-member pattern on start-show-suggestions.
        /// </summary>
        public static class StartShowSuggestions
        {
            public static LocKey Description => new("Setting_start-show-suggestions_Description");
            public static LocKey Name => new("Setting_start-show-suggestions_Name");
        }

        /// <summary>
        /// The keys follow the two-member pattern on start-show-user-info.
        /// </summary>
        public static class StartShowUserInfo
        {
            public static LocKey Description => new("Setting_start-show-user-info_Description");
            public static LocKey Name => new("Setting_start-show-user-info_Name");
        }

        /// <summary>
        /// There are five option keys, 0 through 4. ShutDown is two capitalised words, so the id
        /// segment reads shut-down rather than shutdown.
        /// </summary>
        public static class StartShutDownDialogDefault
        {
            public static LocKey Description => new("Setting_start-shut-down-dialog-default_Description");
            public static LocKey Name => new("Setting_start-shut-down-dialog-default_Name");
            public static LocKey Option0 => new("Setting_start-shut-down-dialog-default_Option_0");
            public static LocKey Option1 => new("Setting_start-shut-down-dialog-default_Option_1");
            public static LocKey Option2 => new("Setting_start-shut-down-dialog-default_Option_2");
            public static LocKey Option3 => new("Setting_start-shut-down-dialog-default_Option_3");
            public static LocKey Option4 => new("Setting_start-shut-down-dialog-default_Option_4");
        }

        /// <summary>
        /// The shortened word progs appears in the literal exactly as in the class name, giving
        /// start-track-progs.
        /// </summary>
        public static class StartTrackProgs
        {
            public static LocKey Description => new("Setting_start-track-progs_Description");
            public static LocKey Name => new("Setting_start-track-progs_Name");
        }

        /// <summary>
        /// Gpu is a single capitalised word, so the id segment is
        /// switchable-graphics-gpu-preference.
        /// </summary>
        public static class SwitchableGraphicsGpuPreference
        {
            public static LocKey Description => new("Setting_switchable-graphics-gpu-preference_Description");
            public static LocKey Name => new("Setting_switchable-graphics-gpu-preference_Name");
        }

        /// <summary>
        /// The keys follow the two-member pattern on system-cooling-policy.
        /// </summary>
        public static class SystemCoolingPolicy
        {
            public static LocKey Description => new("Setting_system-cooling-policy_Description");
            public static LocKey Name => new("Setting_system-cooling-policy_Name");
        }

        /// <summary>
        /// The keys follow the two-member pattern on system-restore-protection.
        /// </summary>
        public static class SystemRestoreProtection
        {
            public static LocKey Description => new("Setting_system-restore-protection_Description");
            public static LocKey Name => new("Setting_system-restore-protection_Name");
        }

        /// <summary>
        /// There are two option keys, Option0 and Option1, each built as
        /// Setting_taskbar-alignment_Option_N.
        /// </summary>
        public static class TaskbarAlignment
        {
            public static LocKey Description => new("Setting_taskbar-alignment_Description");
            public static LocKey Name => new("Setting_taskbar-alignment_Name");
            public static LocKey Option0 => new("Setting_taskbar-alignment_Option_0");
            public static LocKey Option1 => new("Setting_taskbar-alignment_Option_1");
        }

        /// <summary>
        /// The keys follow the two-member pattern on taskbar-animations.
        /// </summary>
        public static class TaskbarAnimations
        {
            public static LocKey Description => new("Setting_taskbar-animations_Description");
            public static LocKey Name => new("Setting_taskbar-animations_Name");
        }

        /// <summary>
        /// The keys follow the two-member pattern on taskbar-auto-hide.
        /// </summary>
        public static class TaskbarAutoHide
        {
            public static LocKey Description => new("Setting_taskbar-auto-hide_Description");
            public static LocKey Name => new("Setting_taskbar-auto-hide_Name");
        }

        /// <summary>
        /// The keys follow the two-member pattern on taskbar-badges.
        /// </summary>
        public static class TaskbarBadges
        {
            public static LocKey Description => new("Setting_taskbar-badges_Description");
            public static LocKey Name => new("Setting_taskbar-badges_Name");
        }

        /// <summary>
        /// There are three option keys, indices 0 to 2, each built as
        /// Setting_taskbar-button-size_Option_N.
        /// </summary>
        public static class TaskbarButtonSize
        {
            public static LocKey Description => new("Setting_taskbar-button-size_Description");
            public static LocKey Name => new("Setting_taskbar-button-size_Name");
            public static LocKey Option0 => new("Setting_taskbar-button-size_Option_0");
            public static LocKey Option1 => new("Setting_taskbar-button-size_Option_1");
            public static LocKey Option2 => new("Setting_taskbar-button-size_Option_2");
        }

        /// <summary>
        /// TaskbarClean has the same confirmation trio as the StartMenuClean classes, built on the
        /// id segment taskbar-clean.
        /// </summary>
        public static class TaskbarClean
        {
            public static LocKey ConfirmCheckbox => new("Setting_taskbar-clean_ConfirmCheckbox");
            public static LocKey ConfirmMessage => new("Setting_taskbar-clean_ConfirmMessage");
            public static LocKey ConfirmTitle => new("Setting_taskbar-clean_ConfirmTitle");
            public static LocKey Description => new("Setting_taskbar-clean_Description");
            public static LocKey Name => new("Setting_taskbar-clean_Name");
        }

        /// <summary>
        /// The keys follow the two-member pattern on taskbar-clock-seconds.
        /// </summary>
        public static class TaskbarClockSeconds
        {
            public static LocKey Description => new("Setting_taskbar-clock-seconds_Description");
            public static LocKey Name => new("Setting_taskbar-clock-seconds_Name");
        }

        /// <summary>
        /// There are three option keys, indices 0 to 2. The id segment taskbar-combine-buttons is
        /// also the start of TaskbarCombineButtonsOther's segment.
        /// </summary>
        public static class TaskbarCombineButtons
        {
            public static LocKey Description => new("Setting_taskbar-combine-buttons_Description");
            public static LocKey Name => new("Setting_taskbar-combine-buttons_Name");
            public static LocKey Option0 => new("Setting_taskbar-combine-buttons_Option_0");
            public static LocKey Option1 => new("Setting_taskbar-combine-buttons_Option_1");
            public static LocKey Option2 => new("Setting_taskbar-combine-buttons_Option_2");
        }

        public static partial class TaskbarCombineButtonsOther
        {
            /// <summary>
            /// TaskbarCombineButtonsOther supplies only a Description key,
            /// Setting_taskbar-combine-buttons-other_Description, with no Name or option keys. Its
            /// segment continues past taskbar-combine-buttons with -other, so a prefix search must
            /// stop at the underscore to tell the two apart.
            /// </summary>
            public static LocKey Description => new("Setting_taskbar-combine-buttons-other_Description");
        }
    }
}
