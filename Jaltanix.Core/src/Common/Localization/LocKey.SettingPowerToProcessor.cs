/*
 * Maps each power, privacy and processor setting to localization keys, grouped as nested static
 * classes under LocKey.Setting. Every property builds a new LocKey from a fixed string literal
 * made of "Setting_", a kebab-case setting id, and a suffix such as "_Name" or "_Description".
 * Nothing is cached, so there is no shared state and no call order to respect. Most groups expose
 * exactly a Name and a Description. One group adds numbered options and child keys, and two
 * partial groups declare only one key of the pair here.
 */
using System.Collections.Frozen;

namespace Jaltanix.Core.Features.Common.Localization;

public readonly partial struct LocKey : IEquatable<LocKey>
{
    public static partial class Setting
    {
        public static partial class PowerHibernateTimeout
        {
            /// <summary>
            /// Being partial, this class can be split across several declarations that the compiler
            /// merges into one. Each property name may appear only once across the merged class, or
            /// compilation fails. The id uses "hibernate", which differs from "hibernation" in the
            /// next group, so the two groups never produce the same key.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_power-hibernate-timeout_Name");
        }

        /// <summary>
        /// This class is not partial, unlike the one above. A second declaration named
        /// PowerHibernationEnable inside Setting would be a duplicate-type compile error rather
        /// than a merge.
        /// </summary>
        public static class PowerHibernationEnable
        {
            /// <summary>
            /// Traced key: "Setting_" + "power-hibernation-enable" + "_Name". The id is the class
            /// name split before each capital, lower-cased and joined with hyphens, so
            /// PowerHibernationEnable becomes power-hibernation-enable.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_power-hibernation-enable_Name");
            /// <summary>
            /// Uses the same id as Name, with "_Description" in place of "_Name". Editing the id in
            /// one literal but not the other would split the pair across two different ids.
            /// </summary>
            public static LocKey Description => new LocKey("Setting_power-hibernation-enable_Description");
        }

        public static class PowerHybridSleep
        {
            /// <summary>
            /// This is an expression-bodied property, so every read runs new LocKey(...) again. No
            /// static field holds the result, and reading it inside a loop builds one struct value
            /// per iteration.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_power-hybrid-sleep_Name");
            public static LocKey Description => new LocKey("Setting_power-hybrid-sleep_Description");
        }

        public static class PowerPlanSelection
        {
            /// <summary>
            /// The LocKey carries the literal, not the class or property name. Renaming
            /// PowerPlanSelection in C# leaves the key unchanged, while editing the string yields a
            /// different key.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_power-plan-selection_Name");
            public static LocKey Description => new LocKey("Setting_power-plan-selection_Description");
        }

        public static class PowerSleepTimeout
        {
            /// <summary>
            /// "PowerSleepTimeout" splits into three words, giving the id "power-sleep-timeout". It
            /// shares only the "-timeout" ending with the hibernate group, so the keys stay
            /// distinct.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_power-sleep-timeout_Name");
            public static LocKey Description => new LocKey("Setting_power-sleep-timeout_Description");
        }

        public static class PowerThrottling
        {
            /// <summary>
            /// "PowerThrottling" has one word after the stem, so its id "power-throttling" contains
            /// a single hyphen. An id always has as many segments as the class name has capitalised
            /// words.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_power-throttling_Name");
            public static LocKey Description => new LocKey("Setting_power-throttling_Description");
        }

        public static class PowerWakeTimers
        {
            /// <summary>
            /// This is the last power group. The entries are ordered alphabetically by id, and
            /// "power-" sorts before "privacy-" because "o" precedes "r".
            /// </summary>
            public static LocKey Name => new LocKey("Setting_power-wake-timers_Name");
            public static LocKey Description => new LocKey("Setting_power-wake-timers_Description");
        }

        public static class PrivacyAccountInfoAccess
        {
            /// <summary>
            /// Privacy groups take the "privacy-" stem from the first word of the class name, just
            /// as the groups above take "power-". "AccountInfoAccess" then adds three more
            /// segments.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-account-info-access_Name");
            public static LocKey Description => new LocKey("Setting_privacy-account-info-access_Description");
        }

        public static class PrivacyActivityHistory
        {
            public static LocKey Name => new LocKey("Setting_privacy-activity-history_Name");
            public static LocKey Description => new LocKey("Setting_privacy-activity-history_Description");
        }

        public static class PrivacyAdsPromotionalMaster
        {
            /// <summary>
            /// Besides Name and Description, this group exposes three option keys and eight child
            /// keys. All of them sit under the id "privacy-ads-promotional-master".
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-ads-promotional-master_Name");
            public static LocKey Description => new LocKey("Setting_privacy-ads-promotional-master_Description");
            /// <summary>
            /// Option keys append "_Option_" and a digit, so Option0 maps to
            /// "Setting_privacy-ads-promotional-master_Option_0". The three options are numbered 0,
            /// 1 and 2 with no gap.
            /// </summary>
            public static LocKey Option0 => new LocKey("Setting_privacy-ads-promotional-master_Option_0");
            public static LocKey Option1 => new LocKey("Setting_privacy-ads-promotional-master_Option_1");
            public static LocKey Option2 => new LocKey("Setting_privacy-ads-promotional-master_Option_2");
            /// <summary>
            /// Child keys append "_Child_" followed by the child name in PascalCase rather than
            /// kebab-case. ChildFunFactsTips becomes "..._Child_FunFactsTips", so only the setting
            /// id segment is hyphenated.
            /// </summary>
            public static LocKey ChildFunFactsTips => new LocKey("Setting_privacy-ads-promotional-master_Child_FunFactsTips");
            public static LocKey ChildNotificationCenterSuggestions => new LocKey("Setting_privacy-ads-promotional-master_Child_NotificationCenterSuggestions");
            public static LocKey ChildSpotlight => new LocKey("Setting_privacy-ads-promotional-master_Child_Spotlight");
            public static LocKey ChildStartSuggestions => new LocKey("Setting_privacy-ads-promotional-master_Child_StartSuggestions");
            public static LocKey ChildSuggestedContent => new LocKey("Setting_privacy-ads-promotional-master_Child_SuggestedContent");
            /// <summary>
            /// This child key, "Setting_privacy-ads-promotional-master_Child_TimelineSuggestions",
            /// differs from the keys of the separate PrivacyTimelineSuggestions group, such as
            /// "Setting_privacy-timeline-suggestions_Name". The difference comes from the child key
            /// staying under its master id.
            /// </summary>
            public static LocKey ChildTimelineSuggestions => new LocKey("Setting_privacy-ads-promotional-master_Child_TimelineSuggestions");
            public static LocKey ChildTipsSuggestions => new LocKey("Setting_privacy-ads-promotional-master_Child_TipsSuggestions");
            /// <summary>
            /// The eight child properties are listed alphabetically by child name, from
            /// FunFactsTips through WelcomeExperience.
            /// </summary>
            public static LocKey ChildWelcomeExperience => new LocKey("Setting_privacy-ads-promotional-master_Child_WelcomeExperience");
        }

        public static class PrivacyAdvertisingId
        {
            /// <summary>
            /// This group sorts after PrivacyAdsPromotionalMaster because its id is compared from
            /// "privacy-ad": "ads-" meets "adv", and "s" precedes "v".
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-advertising-id_Name");
            public static LocKey Description => new LocKey("Setting_privacy-advertising-id_Description");
        }

        public static class PrivacyAllowCortana
        {
            /// <summary>
            /// "AllowCortana" yields "allow-cortana". The verb stays in the id, so this group
            /// shares no stem with the "deny-" or "disable-" groups below.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-allow-cortana_Name");
            public static LocKey Description => new LocKey("Setting_privacy-allow-cortana_Description");
        }

        public static class PrivacyAppDiagnosticAccess
        {
            /// <summary>
            /// Both this id and the next begin "privacy-app-". They diverge at "diagnostic" versus
            /// "launch", so neither key can equal the other.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-app-diagnostic-access_Name");
            public static LocKey Description => new LocKey("Setting_privacy-app-diagnostic-access_Description");
        }

        public static class PrivacyAppLaunchTracking
        {
            /// <summary>
            /// Every word of the class name is kept: PrivacyAppLaunchTracking gives
            /// "privacy-app-launch-tracking", four segments in all.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-app-launch-tracking_Name");
            public static LocKey Description => new LocKey("Setting_privacy-app-launch-tracking_Description");
        }

        public static class PrivacyBlockRecallEnablement
        {
            /// <summary>
            /// "BlockRecallEnablement" gives "block-recall-enablement". This id differs from
            /// "privacy-disable-recall-snapshots" further down even though both concern the same
            /// word, recall.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-block-recall-enablement_Name");
            public static LocKey Description => new LocKey("Setting_privacy-block-recall-enablement_Description");
        }

        public static class PrivacyCameraAccess
        {
            public static LocKey Name => new LocKey("Setting_privacy-camera-access_Name");
            public static LocKey Description => new LocKey("Setting_privacy-camera-access_Description");
        }

        public static class PrivacyContentDeliveryAllowed
        {
            /// <summary>
            /// "ContentDelivery" splits into "content-delivery", followed by "-allowed". The result
            /// sorts before "privacy-copilot-unavailable" because "n" precedes "p".
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-content-delivery-allowed_Name");
            public static LocKey Description => new LocKey("Setting_privacy-content-delivery-allowed_Description");
        }

        public static class PrivacyCopilotUnavailable
        {
            /// <summary>
            /// This group has its own id, separate from PrivacyTurnOffCopilot further down. Each
            /// yields distinct keys because the literals differ.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-copilot-unavailable_Name");
            public static LocKey Description => new LocKey("Setting_privacy-copilot-unavailable_Description");
        }

        public static class PrivacyDenyCopilotMicrophone
        {
            /// <summary>
            /// Ids starting "privacy-deny-" sort before "privacy-diagnostics" and the
            /// "privacy-disable-" ids, since "den" precedes both "dia" and "dis".
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-deny-copilot-microphone_Name");
            public static LocKey Description => new LocKey("Setting_privacy-deny-copilot-microphone_Description");
        }

        public static class PrivacyDenyGenerativeAiAccess
        {
            /// <summary>
            /// The acronym "Ai" is split like any other capitalised word, so DenyGenerativeAiAccess
            /// becomes "deny-generative-ai-access".
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-deny-generative-ai-access_Name");
            public static LocKey Description => new LocKey("Setting_privacy-deny-generative-ai-access_Description");
        }

        public static class PrivacyDenySystemAiModels
        {
            public static LocKey Name => new LocKey("Setting_privacy-deny-system-ai-models_Name");
            public static LocKey Description => new LocKey("Setting_privacy-deny-system-ai-models_Description");
        }

        public static class PrivacyDiagnostics
        {
            /// <summary>
            /// "privacy-diagnostics" has a single segment after the stem. It falls between the
            /// "deny-" ids and the "disable-" ids in the alphabetical order.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-diagnostics_Name");
            public static LocKey Description => new LocKey("Setting_privacy-diagnostics_Description");
        }

        public static class PrivacyDisableAgentConnectors
        {
            /// <summary>
            /// The following groups share the stem "privacy-disable-" and differ only after it.
            /// Keeping that stem exact in both the Name and the Description literal is what pairs
            /// them.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-disable-agent-connectors_Name");
            public static LocKey Description => new LocKey("Setting_privacy-disable-agent-connectors_Description");
        }

        public static class PrivacyDisableAgentWorkspaces
        {
            public static LocKey Name => new LocKey("Setting_privacy-disable-agent-workspaces_Name");
            public static LocKey Description => new LocKey("Setting_privacy-disable-agent-workspaces_Description");
        }

        public static class PrivacyDisableAiDataAnalysis
        {
            /// <summary>
            /// "DisableAiDataAnalysis" becomes "disable-ai-data-analysis", with "Ai" lower-cased to
            /// "ai" like every other segment.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-disable-ai-data-analysis_Name");
            public static LocKey Description => new LocKey("Setting_privacy-disable-ai-data-analysis_Description");
        }

        public static class PrivacyDisableBingChat
        {
            public static LocKey Name => new LocKey("Setting_privacy-disable-bing-chat_Name");
            public static LocKey Description => new LocKey("Setting_privacy-disable-bing-chat_Description");
        }

        public static class PrivacyDisableClickToDo
        {
            /// <summary>
            /// "ClickToDo" expands to three segments, "click-to-do", one for each capitalised word.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-disable-click-to-do_Name");
            public static LocKey Description => new LocKey("Setting_privacy-disable-click-to-do_Description");
        }

        public static class PrivacyDisableConsumerAiContent
        {
            public static LocKey Name => new LocKey("Setting_privacy-disable-consumer-ai-content_Name");
            public static LocKey Description => new LocKey("Setting_privacy-disable-consumer-ai-content_Description");
        }

        public static class PrivacyDisableCopilotHardwareKey
        {
            /// <summary>
            /// The three Copilot groups here, HardwareKey, Nudges and Runtime, share
            /// "privacy-disable-copilot-" and sort by their last segments.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-disable-copilot-hardware-key_Name");
            public static LocKey Description => new LocKey("Setting_privacy-disable-copilot-hardware-key_Description");
        }

        public static class PrivacyDisableCopilotNudges
        {
            public static LocKey Name => new LocKey("Setting_privacy-disable-copilot-nudges_Name");
            public static LocKey Description => new LocKey("Setting_privacy-disable-copilot-nudges_Description");
        }

        public static class PrivacyDisableCopilotRuntime
        {
            public static LocKey Name => new LocKey("Setting_privacy-disable-copilot-runtime_Name");
            public static LocKey Description => new LocKey("Setting_privacy-disable-copilot-runtime_Description");
        }

        public static class PrivacyDisableInputInsights
        {
            public static LocKey Name => new LocKey("Setting_privacy-disable-input-insights_Name");
            public static LocKey Description => new LocKey("Setting_privacy-disable-input-insights_Description");
        }

        public static class PrivacyDisablePaintAiCocreator
        {
            /// <summary>
            /// The five Paint groups share the stem "privacy-disable-paint-". They are
            /// ai-cocreator, ai-image-creator, generative-erase, generative-fill and
            /// remove-background.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-disable-paint-ai-cocreator_Name");
            public static LocKey Description => new LocKey("Setting_privacy-disable-paint-ai-cocreator_Description");
        }

        public static class PrivacyDisablePaintAiImageCreator
        {
            /// <summary>
            /// "ImageCreator" is two words, so this id ends "ai-image-creator". The previous
            /// group's "Cocreator" is one word and stays "cocreator".
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-disable-paint-ai-image-creator_Name");
            public static LocKey Description => new LocKey("Setting_privacy-disable-paint-ai-image-creator_Description");
        }

        public static class PrivacyDisablePaintGenerativeErase
        {
            public static LocKey Name => new LocKey("Setting_privacy-disable-paint-generative-erase_Name");
            public static LocKey Description => new LocKey("Setting_privacy-disable-paint-generative-erase_Description");
        }

        public static class PrivacyDisablePaintGenerativeFill
        {
            public static LocKey Name => new LocKey("Setting_privacy-disable-paint-generative-fill_Name");
            public static LocKey Description => new LocKey("Setting_privacy-disable-paint-generative-fill_Description");
        }

        public static class PrivacyDisablePaintRemoveBackground
        {
            public static LocKey Name => new LocKey("Setting_privacy-disable-paint-remove-background_Name");
            public static LocKey Description => new LocKey("Setting_privacy-disable-paint-remove-background_Description");
        }

        public static class PrivacyDisableRecallSnapshots
        {
            /// <summary>
            /// "DisableRecallSnapshots" gives "disable-recall-snapshots". It sorts after the Paint
            /// ids because "r" follows "p".
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-disable-recall-snapshots_Name");
            public static LocKey Description => new LocKey("Setting_privacy-disable-recall-snapshots_Description");
        }

        public static class PrivacyDisableRemoteAgentConnectors
        {
            /// <summary>
            /// The ids "disable-agent-connectors" and "disable-remote-agent-connectors" share
            /// nothing after "disable-". Both keys therefore stay unique even though they end in
            /// the same two words.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-disable-remote-agent-connectors_Name");
            public static LocKey Description => new LocKey("Setting_privacy-disable-remote-agent-connectors_Description");
        }

        public static class PrivacyDisableSettingsAgent
        {
            public static LocKey Name => new LocKey("Setting_privacy-disable-settings-agent_Name");
            public static LocKey Description => new LocKey("Setting_privacy-disable-settings-agent_Description");
        }

        public static class PrivacyEdgeAiHistorySearch
        {
            /// <summary>
            /// The Edge groups use the stem "privacy-edge-". Here "AiHistorySearch" splits into
            /// three further segments.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-edge-ai-history-search_Name");
            public static LocKey Description => new LocKey("Setting_privacy-edge-ai-history-search_Description");
        }

        public static class PrivacyEdgeAiThemes
        {
            public static LocKey Name => new LocKey("Setting_privacy-edge-ai-themes_Name");
            public static LocKey Description => new LocKey("Setting_privacy-edge-ai-themes_Description");
        }

        public static class PrivacyEdgeBuiltinAiApis
        {
            /// <summary>
            /// "Builtin" is a single capitalised word, so it stays "builtin" rather than becoming
            /// "built-in".
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-edge-builtin-ai-apis_Name");
            public static LocKey Description => new LocKey("Setting_privacy-edge-builtin-ai-apis_Description");
        }

        public static class PrivacyEdgeCopilotCdpPageContext
        {
            /// <summary>
            /// The extra "cdp" segment keeps this id distinct from
            /// "privacy-edge-copilot-page-context" in the next group, even though both end in
            /// "page-context".
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-edge-copilot-cdp-page-context_Name");
            public static LocKey Description => new LocKey("Setting_privacy-edge-copilot-cdp-page-context_Description");
        }

        public static class PrivacyEdgeCopilotPageContext
        {
            public static LocKey Name => new LocKey("Setting_privacy-edge-copilot-page-context_Name");
            public static LocKey Description => new LocKey("Setting_privacy-edge-copilot-page-context_Description");
        }

        public static class PrivacyEdgeCopilotSidebar
        {
            public static LocKey Name => new LocKey("Setting_privacy-edge-copilot-sidebar_Name");
            public static LocKey Description => new LocKey("Setting_privacy-edge-copilot-sidebar_Description");
        }

        public static class PrivacyEdgeDevtoolsAi
        {
            /// <summary>
            /// "Devtools" is one capitalised word here, giving "devtools" with no hyphen inside.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-edge-devtools-ai_Name");
            public static LocKey Description => new LocKey("Setting_privacy-edge-devtools-ai_Description");
        }

        public static class PrivacyEdgeEntraCopilot
        {
            public static LocKey Name => new LocKey("Setting_privacy-edge-entra-copilot_Name");
            public static LocKey Description => new LocKey("Setting_privacy-edge-entra-copilot_Description");
        }

        public static class PrivacyEdgeInlineCompose
        {
            public static LocKey Name => new LocKey("Setting_privacy-edge-inline-compose_Name");
            public static LocKey Description => new LocKey("Setting_privacy-edge-inline-compose_Description");
        }

        public static class PrivacyEdgeLocalAiModel
        {
            public static LocKey Name => new LocKey("Setting_privacy-edge-local-ai-model_Name");
            public static LocKey Description => new LocKey("Setting_privacy-edge-local-ai-model_Description");
        }

        public static class PrivacyEdgeM365CopilotIcon
        {
            /// <summary>
            /// Digits stay attached to the letters before them, so "M365" becomes the single
            /// segment "m365".
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-edge-m365-copilot-icon_Name");
            public static LocKey Description => new LocKey("Setting_privacy-edge-m365-copilot-icon_Description");
        }

        public static class PrivacyEdgeShareHistoryCopilot
        {
            public static LocKey Name => new LocKey("Setting_privacy-edge-share-history-copilot_Name");
            public static LocKey Description => new LocKey("Setting_privacy-edge-share-history-copilot_Description");
        }

        public static class PrivacyExcelCopilot
        {
            /// <summary>
            /// The application-named Copilot groups, Excel, OneNote and Word, each get their own id
            /// with the application word first. That is why they are scattered through the list
            /// rather than grouped.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-excel-copilot_Name");
            public static LocKey Description => new LocKey("Setting_privacy-excel-copilot_Description");
        }

        public static class PrivacyFeatureManagement
        {
            public static LocKey Name => new LocKey("Setting_privacy-feature-management_Name");
            public static LocKey Description => new LocKey("Setting_privacy-feature-management_Description");
        }

        public static class PrivacyFeedbackFrequency
        {
            public static LocKey Name => new LocKey("Setting_privacy-feedback-frequency_Name");
            public static LocKey Description => new LocKey("Setting_privacy-feedback-frequency_Description");
        }

        public static class PrivacyGetStarted
        {
            /// <summary>
            /// "GetStarted" becomes "get-started", so the key is
            /// "Setting_privacy-get-started_Name".
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-get-started_Name");
            public static LocKey Description => new LocKey("Setting_privacy-get-started_Description");
        }

        public static class PrivacyImproveInkingTyping
        {
            public static LocKey Name => new LocKey("Setting_privacy-improve-inking-typing_Name");
            public static LocKey Description => new LocKey("Setting_privacy-improve-inking-typing_Description");
        }

        public static class PrivacyInkingTypingDictionary
        {
            public static LocKey Name => new LocKey("Setting_privacy-inking-typing-dictionary_Name");
            public static LocKey Description => new LocKey("Setting_privacy-inking-typing-dictionary_Description");
        }

        public static class PrivacyLanguageList
        {
            public static LocKey Name => new LocKey("Setting_privacy-language-list_Name");
            public static LocKey Description => new LocKey("Setting_privacy-language-list_Description");
        }

        public static class PrivacyLocationServices
        {
            public static LocKey Name => new LocKey("Setting_privacy-location-services_Name");
            public static LocKey Description => new LocKey("Setting_privacy-location-services_Description");
        }

        public static class PrivacyLockScreen
        {
            /// <summary>
            /// "privacy-lock-screen" is a full prefix of the next group's id
            /// "privacy-lock-screen-overlay". The two literals still differ because each suffix
            /// follows the complete id.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-lock-screen_Name");
            public static LocKey Description => new LocKey("Setting_privacy-lock-screen_Description");
        }

        public static class PrivacyLockScreenOverlay
        {
            public static LocKey Name => new LocKey("Setting_privacy-lock-screen-overlay_Name");
            public static LocKey Description => new LocKey("Setting_privacy-lock-screen-overlay_Description");
        }

        public static class PrivacyMicrophoneAccess
        {
            public static LocKey Name => new LocKey("Setting_privacy-microphone-access_Name");
            public static LocKey Description => new LocKey("Setting_privacy-microphone-access_Description");
        }

        public static class PrivacyNarratorOnlineServices
        {
            public static LocKey Name => new LocKey("Setting_privacy-narrator-online-services_Name");
            public static LocKey Description => new LocKey("Setting_privacy-narrator-online-services_Description");
        }

        public static class PrivacyNarratorScripting
        {
            /// <summary>
            /// Both Narrator groups share "privacy-narrator-" and differ only in the final
            /// segments, "online-services" versus "scripting".
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-narrator-scripting_Name");
            public static LocKey Description => new LocKey("Setting_privacy-narrator-scripting_Description");
        }

        public static class PrivacyNotepadAiFeatures
        {
            public static LocKey Name => new LocKey("Setting_privacy-notepad-ai-features_Name");
            public static LocKey Description => new LocKey("Setting_privacy-notepad-ai-features_Description");
        }

        public static class PrivacyOemPreinstalledApps
        {
            /// <summary>
            /// "Oem" is treated as an ordinary word and lower-cased to "oem".
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-oem-preinstalled-apps_Name");
            public static LocKey Description => new LocKey("Setting_privacy-oem-preinstalled-apps_Description");
        }

        public static class PrivacyOfficeAiTraining
        {
            public static LocKey Name => new LocKey("Setting_privacy-office-ai-training_Name");
            public static LocKey Description => new LocKey("Setting_privacy-office-ai-training_Description");
        }

        public static class PrivacyOfficeConnectedServices
        {
            public static LocKey Name => new LocKey("Setting_privacy-office-connected-services_Name");
            public static LocKey Description => new LocKey("Setting_privacy-office-connected-services_Description");
        }

        public static class PrivacyOfficeContentSafetyAi
        {
            public static LocKey Name => new LocKey("Setting_privacy-office-content-safety-ai_Name");
            public static LocKey Description => new LocKey("Setting_privacy-office-content-safety-ai_Description");
        }

        public static class PrivacyOnedriveAutoBackup
        {
            /// <summary>
            /// "Onedrive" and, two groups later, "Onenote" are single capitalised words. They stay
            /// "onedrive" and "onenote" with no inner hyphen.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-onedrive-auto-backup_Name");
            public static LocKey Description => new LocKey("Setting_privacy-onedrive-auto-backup_Description");
        }

        public static class PrivacyOnenoteCopilot
        {
            public static LocKey Name => new LocKey("Setting_privacy-onenote-copilot_Name");
            public static LocKey Description => new LocKey("Setting_privacy-onenote-copilot_Description");
        }

        public static class PrivacyPreinstalledApps
        {
            public static LocKey Name => new LocKey("Setting_privacy-preinstalled-apps_Name");
            public static LocKey Description => new LocKey("Setting_privacy-preinstalled-apps_Description");
        }

        public static class PrivacyPreinstalledAppsEver
        {
            /// <summary>
            /// This id extends the previous group's id with "-ever". The literals are different
            /// strings, so the keys differ even though one id starts with the other.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-preinstalled-apps-ever_Name");
            public static LocKey Description => new LocKey("Setting_privacy-preinstalled-apps-ever_Description");
        }

        public static class PrivacyRotatingLockScreen
        {
            public static LocKey Name => new LocKey("Setting_privacy-rotating-lock-screen_Name");
            public static LocKey Description => new LocKey("Setting_privacy-rotating-lock-screen_Description");
        }

        public static class PrivacySearchAadCloud
        {
            /// <summary>
            /// "Aad" here and "Msa" two groups later are lower-cased like any other word, giving
            /// "search-aad-cloud" and "search-msa-cloud".
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-search-aad-cloud_Name");
            public static LocKey Description => new LocKey("Setting_privacy-search-aad-cloud_Description");
        }

        public static class PrivacySearchHighlights
        {
            public static LocKey Name => new LocKey("Setting_privacy-search-highlights_Name");
            public static LocKey Description => new LocKey("Setting_privacy-search-highlights_Description");
        }

        public static class PrivacySearchHistory
        {
            public static LocKey Name => new LocKey("Setting_privacy-search-history_Name");
            public static LocKey Description => new LocKey("Setting_privacy-search-history_Description");
        }

        public static class PrivacySearchMsaCloud
        {
            public static LocKey Name => new LocKey("Setting_privacy-search-msa-cloud_Name");
            public static LocKey Description => new LocKey("Setting_privacy-search-msa-cloud_Description");
        }

        public static class PrivacySearchStoreSuggestions
        {
            public static LocKey Name => new LocKey("Setting_privacy-search-store-suggestions_Name");
            public static LocKey Description => new LocKey("Setting_privacy-search-store-suggestions_Description");
        }

        public static class PrivacySettingsContent
        {
            /// <summary>
            /// The three Settings groups share "privacy-settings-" and end in "content", "home" and
            /// "notifications" respectively.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-settings-content_Name");
            public static LocKey Description => new LocKey("Setting_privacy-settings-content_Description");
        }

        public static class PrivacySettingsHome
        {
            public static LocKey Name => new LocKey("Setting_privacy-settings-home_Name");
            public static LocKey Description => new LocKey("Setting_privacy-settings-home_Description");
        }

        public static class PrivacySettingsNotifications
        {
            public static LocKey Name => new LocKey("Setting_privacy-settings-notifications_Name");
            public static LocKey Description => new LocKey("Setting_privacy-settings-notifications_Description");
        }

        public static class PrivacyShareSuggestedApps
        {
            public static LocKey Name => new LocKey("Setting_privacy-share-suggested-apps_Name");
            public static LocKey Description => new LocKey("Setting_privacy-share-suggested-apps_Description");
        }

        public static class PrivacySilentInstalledApps
        {
            /// <summary>
            /// "SilentInstalledApps" gives "silent-installed-apps", which has no shared stem with
            /// the "preinstalled-apps" ids above.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-silent-installed-apps_Name");
            public static LocKey Description => new LocKey("Setting_privacy-silent-installed-apps_Description");
        }

        public static class PrivacySoftLanding
        {
            public static LocKey Name => new LocKey("Setting_privacy-soft-landing_Name");
            public static LocKey Description => new LocKey("Setting_privacy-soft-landing_Description");
        }

        public static class PrivacySpeechRecognition
        {
            public static LocKey Name => new LocKey("Setting_privacy-speech-recognition_Name");
            public static LocKey Description => new LocKey("Setting_privacy-speech-recognition_Description");
        }

        public static class PrivacySubscribedContent
        {
            public static LocKey Name => new LocKey("Setting_privacy-subscribed-content_Name");
            public static LocKey Description => new LocKey("Setting_privacy-subscribed-content_Description");
        }

        public static class PrivacyTailoredExperiences
        {
            public static LocKey Name => new LocKey("Setting_privacy-tailored-experiences_Name");
            public static LocKey Description => new LocKey("Setting_privacy-tailored-experiences_Description");
        }

        public static class PrivacyTimelineSuggestions
        {
            public static LocKey Name => new LocKey("Setting_privacy-timeline-suggestions_Name");
            public static LocKey Description => new LocKey("Setting_privacy-timeline-suggestions_Description");
        }

        public static class PrivacyTurnOffCopilot
        {
            /// <summary>
            /// "TurnOffCopilot" becomes "turn-off-copilot", three segments after the stem.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-turn-off-copilot_Name");
            public static LocKey Description => new LocKey("Setting_privacy-turn-off-copilot_Description");
        }

        public static class PrivacyWordCopilot
        {
            /// <summary>
            /// This is the last privacy group; the groups after it use the "processor-" stem.
            /// "privacy-" sorts before "processor-" because "i" precedes "o".
            /// </summary>
            public static LocKey Name => new LocKey("Setting_privacy-word-copilot_Name");
            public static LocKey Description => new LocKey("Setting_privacy-word-copilot_Description");
        }

        public static class ProcessorCoreParkingMaxCores
        {
            /// <summary>
            /// The same naming rule applies to processor ids: ProcessorCoreParkingMaxCores becomes
            /// "processor-core-parking-max-cores".
            /// </summary>
            public static LocKey Name => new LocKey("Setting_processor-core-parking-max-cores_Name");
            public static LocKey Description => new LocKey("Setting_processor-core-parking-max-cores_Description");
        }

        public static class ProcessorCoreParkingMinCores
        {
            /// <summary>
            /// This id differs from the previous one only in "min" versus "max". A typo in that one
            /// segment would make the two groups share a key.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_processor-core-parking-min-cores_Name");
            public static LocKey Description => new LocKey("Setting_processor-core-parking-min-cores_Description");
        }

        public static class ProcessorEnergyPerformancePreference
        {
            /// <summary>
            /// "EnergyPerformancePreference" yields "energy-performance-preference", three segments
            /// after the stem.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_processor-energy-performance-preference_Name");
            public static LocKey Description => new LocKey("Setting_processor-energy-performance-preference_Description");
        }

        public static class ProcessorMaxState
        {
            /// <summary>
            /// "processor-max-state" and "processor-min-state" are separate from the core-parking
            /// ids above, even though all four involve a max or min.
            /// </summary>
            public static LocKey Name => new LocKey("Setting_processor-max-state_Name");
            public static LocKey Description => new LocKey("Setting_processor-max-state_Description");
        }

        public static class ProcessorMinState
        {
            public static LocKey Name => new LocKey("Setting_processor-min-state_Name");
            public static LocKey Description => new LocKey("Setting_processor-min-state_Description");
        }

        public static partial class ProcessorPerformanceBoostMode
        {
            /// <summary>
            /// Unlike most groups, this class is partial and declares only a Description key.
            /// Because it is partial, any property name it holds may appear only once across all of
            /// its declarations.
            /// </summary>
            public static LocKey Description => new LocKey("Setting_processor-performance-boost-mode_Description");
        }
    }
}
