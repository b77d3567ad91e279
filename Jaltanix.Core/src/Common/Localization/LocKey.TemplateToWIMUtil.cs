/*
 * Supplies the localization keys for numbered template option labels, themes, tooltips, the tray
 * menu, the per-setting technical details, view controls, view modes and the answer file tools.
 * Each key is a static property on a nested static class of LocKey. Every property is
 * expression-bodied and builds a new LocKey from a fixed string on each read, so no static state
 * is kept and no initialization order matters. The nested class acts as the key's namespace, and
 * every string starts with that class name and an underscore, as Tray.Exit carries "Tray_Exit".
 * Nothing here turns a key into text; callers read a property and pass the value on.
 */
namespace Jaltanix.Core.Features.Common.Localization;

/// <summary>
/// A localization lookup key, as a value type.
/// </summary>
public readonly partial struct LocKey : System.IEquatable<LocKey>
{
    /// <summary>
    /// Template.* keys for numbered option labels.
    /// </summary>
    public static class Template
    {
        /// <summary>
        /// Template keys follow "Template_" + group + "_Option_" + index, so AmdPowerSliderOption3
        /// carries "Template_AmdPowerSlider_Option_3". In every group the trailing number counts up
        /// from 0 with no gaps. Groups range from two labels (CoolingPolicy, EnabledDisabled) to
        /// sixteen (TimeIntervals). An index past a group's last property has no key here.
        /// </summary>
        public static LocKey AmdPowerSliderOption0 => new("Template_AmdPowerSlider_Option_0");
        public static LocKey AmdPowerSliderOption1 => new("Template_AmdPowerSlider_Option_1");
        public static LocKey AmdPowerSliderOption2 => new("Template_AmdPowerSlider_Option_2");
        public static LocKey AmdPowerSliderOption3 => new("Template_AmdPowerSlider_Option_3");
        public static LocKey AtiPowerPlayOption0 => new("Template_AtiPowerPlay_Option_0");
        public static LocKey AtiPowerPlayOption1 => new("Template_AtiPowerPlay_Option_1");
        public static LocKey AtiPowerPlayOption2 => new("Template_AtiPowerPlay_Option_2");
        /// <summary>
        /// BatteryActions has four labels, 0 to 3, the same count as LidActions below. Each group
        /// keeps its own strings, so the two can be translated independently even where their
        /// choices look alike.
        /// </summary>
        public static LocKey BatteryActionsOption0 => new("Template_BatteryActions_Option_0");
        public static LocKey BatteryActionsOption1 => new("Template_BatteryActions_Option_1");
        public static LocKey BatteryActionsOption2 => new("Template_BatteryActions_Option_2");
        public static LocKey BatteryActionsOption3 => new("Template_BatteryActions_Option_3");
        public static LocKey CoolingPolicyOption0 => new("Template_CoolingPolicy_Option_0");
        public static LocKey CoolingPolicyOption1 => new("Template_CoolingPolicy_Option_1");
        /// <summary>
        /// EnabledDisabled and OnOff further down are separate two-label groups that resolve
        /// through different strings. Swapping one group for the other in a setting changes which
        /// translations are shown.
        /// </summary>
        public static LocKey EnabledDisabledOption0 => new("Template_EnabledDisabled_Option_0");
        public static LocKey EnabledDisabledOption1 => new("Template_EnabledDisabled_Option_1");
        public static LocKey EnergySaverPolicyOption0 => new("Template_EnergySaverPolicy_Option_0");
        public static LocKey EnergySaverPolicyOption1 => new("Template_EnergySaverPolicy_Option_1");
        public static LocKey IntelGraphicsOption0 => new("Template_IntelGraphics_Option_0");
        public static LocKey IntelGraphicsOption1 => new("Template_IntelGraphics_Option_1");
        public static LocKey IntelGraphicsOption2 => new("Template_IntelGraphics_Option_2");
        public static LocKey JavaScriptTimersOption0 => new("Template_JavaScriptTimers_Option_0");
        public static LocKey JavaScriptTimersOption1 => new("Template_JavaScriptTimers_Option_1");
        public static LocKey LidActionsOption0 => new("Template_LidActions_Option_0");
        public static LocKey LidActionsOption1 => new("Template_LidActions_Option_1");
        public static LocKey LidActionsOption2 => new("Template_LidActions_Option_2");
        public static LocKey LidActionsOption3 => new("Template_LidActions_Option_3");
        public static LocKey MediaSharingOption0 => new("Template_MediaSharing_Option_0");
        public static LocKey MediaSharingOption1 => new("Template_MediaSharing_Option_1");
        public static LocKey MediaSharingOption2 => new("Template_MediaSharing_Option_2");
        public static LocKey OnOffOption0 => new("Template_OnOff_Option_0");
        public static LocKey OnOffOption1 => new("Template_OnOff_Option_1");
        public static LocKey PciExpressOption0 => new("Template_PciExpress_Option_0");
        public static LocKey PciExpressOption1 => new("Template_PciExpress_Option_1");
        public static LocKey PciExpressOption2 => new("Template_PciExpress_Option_2");
        /// <summary>
        /// PerformanceDecreasePolicy has three labels (0 to 2), while PerformanceIncreasePolicy
        /// right after it has four (0 to 3). Code that maps an option index to these properties
        /// must not assume the two groups are the same size.
        /// </summary>
        public static LocKey PerformanceDecreasePolicyOption0 => new("Template_PerformanceDecreasePolicy_Option_0");
        public static LocKey PerformanceDecreasePolicyOption1 => new("Template_PerformanceDecreasePolicy_Option_1");
        public static LocKey PerformanceDecreasePolicyOption2 => new("Template_PerformanceDecreasePolicy_Option_2");
        public static LocKey PerformanceIncreasePolicyOption0 => new("Template_PerformanceIncreasePolicy_Option_0");
        public static LocKey PerformanceIncreasePolicyOption1 => new("Template_PerformanceIncreasePolicy_Option_1");
        public static LocKey PerformanceIncreasePolicyOption2 => new("Template_PerformanceIncreasePolicy_Option_2");
        public static LocKey PerformanceIncreasePolicyOption3 => new("Template_PerformanceIncreasePolicy_Option_3");
        /// <summary>
        /// PowerButtonActions has five labels, 0 to 4, one more than LidActions. Its index 4 has no
        /// counterpart in the lid group.
        /// </summary>
        public static LocKey PowerButtonActionsOption0 => new("Template_PowerButtonActions_Option_0");
        public static LocKey PowerButtonActionsOption1 => new("Template_PowerButtonActions_Option_1");
        public static LocKey PowerButtonActionsOption2 => new("Template_PowerButtonActions_Option_2");
        public static LocKey PowerButtonActionsOption3 => new("Template_PowerButtonActions_Option_3");
        public static LocKey PowerButtonActionsOption4 => new("Template_PowerButtonActions_Option_4");
        /// <summary>
        /// ProcessorBoostMode is the second largest group, with seven labels numbered 0 to 6.
        /// </summary>
        public static LocKey ProcessorBoostModeOption0 => new("Template_ProcessorBoostMode_Option_0");
        public static LocKey ProcessorBoostModeOption1 => new("Template_ProcessorBoostMode_Option_1");
        public static LocKey ProcessorBoostModeOption2 => new("Template_ProcessorBoostMode_Option_2");
        public static LocKey ProcessorBoostModeOption3 => new("Template_ProcessorBoostMode_Option_3");
        public static LocKey ProcessorBoostModeOption4 => new("Template_ProcessorBoostMode_Option_4");
        public static LocKey ProcessorBoostModeOption5 => new("Template_ProcessorBoostMode_Option_5");
        public static LocKey ProcessorBoostModeOption6 => new("Template_ProcessorBoostMode_Option_6");
        public static LocKey SlideshowOption0 => new("Template_Slideshow_Option_0");
        public static LocKey SlideshowOption1 => new("Template_Slideshow_Option_1");
        public static LocKey SwitchableGraphicsOption0 => new("Template_SwitchableGraphics_Option_0");
        public static LocKey SwitchableGraphicsOption1 => new("Template_SwitchableGraphics_Option_1");
        public static LocKey SwitchableGraphicsOption2 => new("Template_SwitchableGraphics_Option_2");
        /// <summary>
        /// TimeIntervals holds sixteen labels, indices 0 to 15. Declaration order does not affect
        /// the keys.
        /// </summary>
        public static LocKey TimeIntervalsOption0 => new("Template_TimeIntervals_Option_0");
        public static LocKey TimeIntervalsOption1 => new("Template_TimeIntervals_Option_1");
        /// <summary>
        /// Option 10 follows Option 1 here because the properties are listed in text order, with 10
        /// to 15 placed between 1 and 2. Each key carries its own number, so TimeIntervalsOption10
        /// still yields "Template_TimeIntervals_Option_10".
        /// </summary>
        public static LocKey TimeIntervalsOption10 => new("Template_TimeIntervals_Option_10");
        public static LocKey TimeIntervalsOption11 => new("Template_TimeIntervals_Option_11");
        public static LocKey TimeIntervalsOption12 => new("Template_TimeIntervals_Option_12");
        public static LocKey TimeIntervalsOption13 => new("Template_TimeIntervals_Option_13");
        public static LocKey TimeIntervalsOption14 => new("Template_TimeIntervals_Option_14");
        public static LocKey TimeIntervalsOption15 => new("Template_TimeIntervals_Option_15");
        public static LocKey TimeIntervalsOption2 => new("Template_TimeIntervals_Option_2");
        public static LocKey TimeIntervalsOption3 => new("Template_TimeIntervals_Option_3");
        public static LocKey TimeIntervalsOption4 => new("Template_TimeIntervals_Option_4");
        public static LocKey TimeIntervalsOption5 => new("Template_TimeIntervals_Option_5");
        public static LocKey TimeIntervalsOption6 => new("Template_TimeIntervals_Option_6");
        public static LocKey TimeIntervalsOption7 => new("Template_TimeIntervals_Option_7");
        public static LocKey TimeIntervalsOption8 => new("Template_TimeIntervals_Option_8");
        public static LocKey TimeIntervalsOption9 => new("Template_TimeIntervals_Option_9");
        /// <summary>
        /// The digit in Usb3LinkPower belongs to the group name, not the index. Index 2 therefore
        /// gives "Template_Usb3LinkPower_Option_2", and only the number after "_Option_" is the
        /// option index.
        /// </summary>
        public static LocKey Usb3LinkPowerOption0 => new("Template_Usb3LinkPower_Option_0");
        public static LocKey Usb3LinkPowerOption1 => new("Template_Usb3LinkPower_Option_1");
        public static LocKey Usb3LinkPowerOption2 => new("Template_Usb3LinkPower_Option_2");
        public static LocKey Usb3LinkPowerOption3 => new("Template_Usb3LinkPower_Option_3");
        public static LocKey VideoPlaybackOption0 => new("Template_VideoPlayback_Option_0");
        public static LocKey VideoPlaybackOption1 => new("Template_VideoPlayback_Option_1");
        public static LocKey VideoPlaybackOption2 => new("Template_VideoPlayback_Option_2");
        public static LocKey VideoQualityBiasOption0 => new("Template_VideoQualityBias_Option_0");
        public static LocKey VideoQualityBiasOption1 => new("Template_VideoQualityBias_Option_1");
        /// <summary>
        /// WakeTimers has three labels (0 to 2), while JavaScriptTimers above has only two. The
        /// similar names do not imply matching option counts.
        /// </summary>
        public static LocKey WakeTimersOption0 => new("Template_WakeTimers_Option_0");
        public static LocKey WakeTimersOption1 => new("Template_WakeTimers_Option_1");
        public static LocKey WakeTimersOption2 => new("Template_WakeTimers_Option_2");
        public static LocKey WirelessPowerOption0 => new("Template_WirelessPower_Option_0");
        public static LocKey WirelessPowerOption1 => new("Template_WirelessPower_Option_1");
        public static LocKey WirelessPowerOption2 => new("Template_WirelessPower_Option_2");
        public static LocKey WirelessPowerOption3 => new("Template_WirelessPower_Option_3");
    }

    /// <summary>
    /// Theme has one key per theme choice, each carrying "Theme_" plus the property name unchanged.
    /// </summary>
    public static class Theme
    {
        public static LocKey DarkNative => new("Theme_DarkNative");
        public static LocKey LightNative => new("Theme_LightNative");
        /// <summary>
        /// Because this member is named System, the simple name System inside the Theme class binds
        /// to this property instead of the System namespace. Any code added inside Theme must reach
        /// the namespace as global::System, or it fails to compile.
        /// </summary>
        public static LocKey System => new("Theme_System");
    }

    /// <summary>
    /// Tooltip keys are "Tooltip_" + name. Two of them come in pairs, where a second key appends
    /// "_Description" to the first, as FilterEnabled gives "Tooltip_FilterEnabled" and
    /// FilterEnabledDescription gives "Tooltip_FilterEnabled_Description".
    /// </summary>
    public static class Tooltip
    {
        public static LocKey Back => new("Tooltip_Back");
        public static LocKey Documentation => new("Tooltip_Documentation");
        public static LocKey FilterDisabled => new("Tooltip_FilterDisabled");
        /// <summary>
        /// The description key is a separate string, so a short tooltip and its longer description
        /// are translated as two entries.
        /// </summary>
        public static LocKey FilterDisabledDescription => new("Tooltip_FilterDisabled_Description");
        public static LocKey FilterEnabled => new("Tooltip_FilterEnabled");
        public static LocKey FilterEnabledDescription => new("Tooltip_FilterEnabled_Description");
        public static LocKey OpenWebsite => new("Tooltip_OpenWebsite");
        public static LocKey ReportBug => new("Tooltip_ReportBug");
        public static LocKey ToggleNavigation => new("Tooltip_ToggleNavigation");
    }

    /// <summary>
    /// Tray keys keep inner underscores that the property names drop. Because of this, a key cannot
    /// be rebuilt from its property name alone, and the string literal is the only thing the key
    /// carries.
    /// </summary>
    public static class Tray
    {
        public static LocKey CheckForUpdates => new("Tray_CheckForUpdates");
        public static LocKey Exit => new("Tray_Exit");
        /// <summary>
        /// MenuUpdateApps carries "Tray_Menu_UpdateApps", so the property name does not show where
        /// the underscore falls. Renaming the property leaves the key unchanged, but editing the
        /// literal changes the key.
        /// </summary>
        public static LocKey MenuUpdateApps => new("Tray_Menu_UpdateApps");
        public static LocKey Open => new("Tray_Open");
        /// <summary>
        /// The three State keys share the "Tray_State_" prefix and differ only in their final
        /// segment.
        /// </summary>
        public static LocKey StateAppUpdates => new("Tray_State_AppUpdates");
        public static LocKey StateAttention => new("Tray_State_Attention");
        public static LocKey StateJaltanixUpdate => new("Tray_State_JaltanixUpdate");
        /// <summary>
        /// StillRunning comes as a message and title pair of two keys ("_Message" and "_Title").
        /// The two pairs at the end of this class follow the same pattern.
        /// </summary>
        public static LocKey StillRunningMessage => new("Tray_StillRunning_Message");
        public static LocKey StillRunningTitle => new("Tray_StillRunning_Title");
        public static LocKey SwitchProfile => new("Tray_SwitchProfile");
        /// <summary>
        /// This message and title pair sits after SwitchProfile and breaks the text order of the
        /// class. Order has no effect on the keys.
        /// </summary>
        public static LocKey JaltanixUpdateMessage => new("Tray_JaltanixUpdate_Message");
        public static LocKey JaltanixUpdateTitle => new("Tray_JaltanixUpdate_Title");
    }

    /// <summary>
    /// TechnicalDetails.* keys for the per-setting technical details: the group, label and
    /// section headings, readings, notes, scripts and the registry editor handoff.
    /// </summary>
    public static partial class TechnicalDetails
    {
        /// <summary>
        /// TechnicalDetails properties start with the key's second segment: Desc, Detail, Effect,
        /// Group, Label, Notes, PowerCfg, PowerPlan, Reading, Rel, Section, Script or Task. For
        /// example, LabelValueName carries "TechnicalDetails_Label_ValueName" and
        /// DescRegistryReadOnly carries "TechnicalDetails_Desc_RegistryReadOnly".
        /// </summary>
        public static LocKey DescArchitecture => new("TechnicalDetails_Desc_Architecture");
        public static LocKey DescPower => new("TechnicalDetails_Desc_Power");
        public static LocKey DescRegistry => new("TechnicalDetails_Desc_Registry");
        public static LocKey DescRegistryReadOnly => new("TechnicalDetails_Desc_RegistryReadOnly");
        public static LocKey DescScheduledTask => new("TechnicalDetails_Desc_ScheduledTask");
        public static LocKey DetailUserScriptSystem => new("TechnicalDetails_Detail_UserScriptSystem");
        public static LocKey DetailUserScriptUser => new("TechnicalDetails_Detail_UserScriptUser");
        public static LocKey EffectRegistryWrite => new("TechnicalDetails_Effect_RegistryWrite");
        public static LocKey EffectUserScript => new("TechnicalDetails_Effect_UserScript");
        /// <summary>
        /// The Group keys each add one segment after "TechnicalDetails_Group_", such as
        /// GroupPowerPlan giving "TechnicalDetails_Group_PowerPlan". Each is its own string,
        /// separate from the Desc key of the same name.
        /// </summary>
        public static LocKey GroupAlsoRuns => new("TechnicalDetails_Group_AlsoRuns");
        public static LocKey GroupAnswerFile => new("TechnicalDetails_Group_AnswerFile");
        public static LocKey GroupArchitecture => new("TechnicalDetails_Group_Architecture");
        public static LocKey GroupPower => new("TechnicalDetails_Group_Power");
        public static LocKey GroupPowerPlan => new("TechnicalDetails_Group_PowerPlan");
        public static LocKey GroupRegistry => new("TechnicalDetails_Group_Registry");
        public static LocKey GroupScheduledTask => new("TechnicalDetails_Group_ScheduledTask");
        /// <summary>
        /// KeyItself and Recommended each have a companion that appends "_Tooltip" to the same
        /// base, giving two independent strings for a label and its tooltip.
        /// </summary>
        public static LocKey KeyItself => new("TechnicalDetails_KeyItself");
        public static LocKey KeyItselfTooltip => new("TechnicalDetails_KeyItself_Tooltip");
        public static LocKey LabelComponent => new("TechnicalDetails_Label_Component");
        public static LocKey LabelPass => new("TechnicalDetails_Label_Pass");
        public static LocKey LabelPath => new("TechnicalDetails_Label_Path");
        public static LocKey LabelRule => new("TechnicalDetails_Label_Rule");
        public static LocKey LabelTask => new("TechnicalDetails_Label_Task");
        public static LocKey LabelValueName => new("TechnicalDetails_Label_ValueName");
        public static LocKey LabelValueType => new("TechnicalDetails_Label_ValueType");
        public static LocKey NotWritten => new("TechnicalDetails_NotWritten");
        public static LocKey NotesDetailHeader => new("TechnicalDetails_Notes_DetailHeader");
        public static LocKey NotesHeading => new("TechnicalDetails_Notes_Heading");
        /// <summary>
        /// NotesHeadingConditional extends "TechnicalDetails_Notes_Heading" with "_Conditional", so
        /// it is a distinct key from NotesHeading and not a variant of it.
        /// </summary>
        public static LocKey NotesHeadingConditional => new("TechnicalDetails_Notes_Heading_Conditional");
        /// <summary>
        /// These On and Off keys are separate from the Template OnOff option keys. Changing one
        /// set's translation leaves the other untouched.
        /// </summary>
        public static LocKey Off => new("TechnicalDetails_Off");
        public static LocKey On => new("TechnicalDetails_On");
        public static LocKey OpenRegedit => new("TechnicalDetails_OpenRegedit");
        public static LocKey OptionLinksHeading => new("TechnicalDetails_OptionLinks_Heading");
        public static LocKey OrNotSet => new("TechnicalDetails_OrNotSet");
        public static LocKey PowerCfgSetting => new("TechnicalDetails_PowerCfg_Setting");
        public static LocKey PowerCfgSubgroup => new("TechnicalDetails_PowerCfg_Subgroup");
        /// <summary>
        /// PowerPlanInstalled and PowerPlanNotInstalled are a pair of keys for the two outcomes of
        /// the same state.
        /// </summary>
        public static LocKey PowerPlanInstalled => new("TechnicalDetails_PowerPlan_Installed");
        public static LocKey PowerPlanNotInstalled => new("TechnicalDetails_PowerPlan_NotInstalled");
        /// <summary>
        /// The five Reading keys share the "TechnicalDetails_Reading_" prefix, with one key per
        /// outcome name: Absent, Custom, Malformed, Undetermined and Unreadable.
        /// </summary>
        public static LocKey ReadingAbsent => new("TechnicalDetails_Reading_Absent");
        public static LocKey ReadingCustom => new("TechnicalDetails_Reading_Custom");
        public static LocKey ReadingMalformed => new("TechnicalDetails_Reading_Malformed");
        public static LocKey ReadingUndetermined => new("TechnicalDetails_Reading_Undetermined");
        public static LocKey ReadingUnreadable => new("TechnicalDetails_Reading_Unreadable");
        public static LocKey Recommended => new("TechnicalDetails_Recommended");
        public static LocKey RecommendedTooltip => new("TechnicalDetails_Recommended_Tooltip");
        /// <summary>
        /// The Rel keys share "TechnicalDetails_Rel_" and differ only in the final word, from
        /// Controls to SetAutomatically.
        /// </summary>
        public static LocKey RelControls => new("TechnicalDetails_Rel_Controls");
        public static LocKey RelEnables => new("TechnicalDetails_Rel_Enables");
        public static LocKey RelRequires => new("TechnicalDetails_Rel_Requires");
        public static LocKey RelSetAutomatically => new("TechnicalDetails_Rel_SetAutomatically");
        public static LocKey ScriptOnApply => new("TechnicalDetails_Script_OnApply");
        /// <summary>
        /// Section keys mostly come as a heading plus a "_Description" companion, such as
        /// SectionScripts and SectionScriptsDescription carrying "TechnicalDetails_Section_Scripts"
        /// and "TechnicalDetails_Section_Scripts_Description".
        /// </summary>
        public static LocKey SectionOptions => new("TechnicalDetails_Section_Options");
        public static LocKey SectionOptionsDescription => new("TechnicalDetails_Section_Options_Description");
        public static LocKey SectionPowerPlansDescription => new("TechnicalDetails_Section_PowerPlans_Description");
        public static LocKey SectionRegContent => new("TechnicalDetails_Section_RegContent");
        public static LocKey SectionRegContentDescription => new("TechnicalDetails_Section_RegContent_Description");
        public static LocKey SectionScripts => new("TechnicalDetails_Section_Scripts");
        public static LocKey SectionScriptsDescription => new("TechnicalDetails_Section_Scripts_Description");
        public static LocKey SectionSetupCommands => new("TechnicalDetails_Section_SetupCommands");
        public static LocKey SectionSetupCommandsDescription => new("TechnicalDetails_Section_SetupCommands_Description");
        /// <summary>
        /// TaskDisabled and TaskEnabled form a pair under "TechnicalDetails_Task_".
        /// </summary>
        public static LocKey TaskDisabled => new("TechnicalDetails_Task_Disabled");
        public static LocKey TaskEnabled => new("TechnicalDetails_Task_Enabled");
    }

    /// <summary>
    /// View keys are "View_" + name. Several come with a "_Tooltip" companion, such as NewBadges
    /// and NewBadgesTooltip.
    /// </summary>
    public static class View {
        public static LocKey InfoBadges => new("View_InfoBadges");
        public static LocKey InfoBadgesTooltip => new("View_InfoBadges_Tooltip");
        public static LocKey Menu => new("View_Menu");
        public static LocKey NewBadges => new("View_NewBadges");
        public static LocKey NewBadgesTooltip => new("View_NewBadges_Tooltip");
        public static LocKey ShowOnlyChanges => new("View_ShowOnlyChanges");
        public static LocKey ShowOnlyChangesTooltip => new("View_ShowOnlyChanges_Tooltip");
        /// <summary>
        /// The StateFilter keys keep "StateFilter" as its own segment, so StateFilterAll carries
        /// "View_StateFilter_All". StateFilterClearTooltip carries
        /// "View_StateFilter_Clear_Tooltip", with two further segments.
        /// </summary>
        public static LocKey StateFilterAll => new("View_StateFilter_All");
        public static LocKey StateFilterChip => new("View_StateFilter_Chip");
        public static LocKey StateFilterClearTooltip => new("View_StateFilter_Clear_Tooltip");
        public static LocKey StateFilterCustom => new("View_StateFilter_Custom");
        public static LocKey StateFilterNoResults => new("View_StateFilter_NoResults");
        public static LocKey StateFilterShowAll => new("View_StateFilter_ShowAll");
        public static LocKey StateFilterWindowsDefault => new("View_StateFilter_WindowsDefault");
        /// <summary>
        /// Inside View, the simple name TechnicalDetails binds to this property rather than the
        /// sibling class LocKey.TechnicalDetails. Code added here must name the class as
        /// LocKey.TechnicalDetails.
        /// </summary>
        public static LocKey TechnicalDetails => new("View_TechnicalDetails");
        public static LocKey TechnicalDetailsTooltip => new("View_TechnicalDetails_Tooltip");
    }

    /// <summary>
    /// ViewMode has one key per layout, each "ViewMode_" plus the property name.
    /// </summary>
    public static class ViewMode {
        public static LocKey Card => new("ViewMode_Card");
        public static LocKey Compact => new("ViewMode_Compact");
        public static LocKey Table => new("ViewMode_Table");
    }

    /// <summary>
    /// WIMUtil.* keys for the answer file and its validation rules.
    /// </summary>
    public static partial class WIMUtil {
        /// <summary>
        /// WIMUtil keys mostly sit under "WIMUtil_AnswerFile_". AnswerFileBuilderDescription and
        /// AnswerFileOwnXmlDescription add a "_Description" segment to their base key.
        /// </summary>
        public static LocKey AnswerFileBuilder => new("WIMUtil_AnswerFile_Builder");
        public static LocKey AnswerFileBuilderDescription => new("WIMUtil_AnswerFile_Builder_Description");
        public static LocKey AnswerFileChangeFile => new("WIMUtil_AnswerFile_ChangeFile");
        public static LocKey AnswerFileDeleteToStartOver => new("WIMUtil_AnswerFile_DeleteToStartOver");
        public static LocKey AnswerFileDescription => new("WIMUtil_AnswerFile_Description");
        public static LocKey AnswerFileDialogTitle => new("WIMUtil_AnswerFile_DialogTitle");
        public static LocKey AnswerFileFindingsHeading => new("WIMUtil_AnswerFile_FindingsHeading");
        public static LocKey AnswerFileOnMedia => new("WIMUtil_AnswerFile_OnMedia");
        public static LocKey AnswerFileOwnXml => new("WIMUtil_AnswerFile_OwnXml");
        public static LocKey AnswerFileOwnXmlDescription => new("WIMUtil_AnswerFile_OwnXml_Description");
        /// <summary>
        /// Each AnswerFileRule property carries "WIMUtil_AnswerFile_Rule_" plus the rest of its
        /// name. For example, AnswerFileRuleCommandTooLong gives
        /// "WIMUtil_AnswerFile_Rule_CommandTooLong", one key per validation rule name.
        /// </summary>
        public static LocKey AnswerFileRuleAccountNameInvalid => new("WIMUtil_AnswerFile_Rule_AccountNameInvalid");
        public static LocKey AnswerFileRuleAnsiLossy => new("WIMUtil_AnswerFile_Rule_AnsiLossy");
        public static LocKey AnswerFileRuleAutoLogonNotAdministrator => new("WIMUtil_AnswerFile_Rule_AutoLogonNotAdministrator");
        public static LocKey AnswerFileRuleAutoLogonWithoutLogonCount => new("WIMUtil_AnswerFile_Rule_AutoLogonWithoutLogonCount");
        public static LocKey AnswerFileRuleCommandEmpty => new("WIMUtil_AnswerFile_Rule_CommandEmpty");
        public static LocKey AnswerFileRuleCommandListPlacement => new("WIMUtil_AnswerFile_Rule_CommandListPlacement");
        public static LocKey AnswerFileRuleCommandTooLong => new("WIMUtil_AnswerFile_Rule_CommandTooLong");
        public static LocKey AnswerFileRuleComponentAttributes => new("WIMUtil_AnswerFile_Rule_ComponentAttributes");
        public static LocKey AnswerFileRuleDuplicateAccountName => new("WIMUtil_AnswerFile_Rule_DuplicateAccountName");
        /// <summary>
        /// ExtractorMissing and ParserUnavailable further down name conditions about available
        /// tooling, and FileEmpty, FileUnreadable and NotWellFormed name conditions about the
        /// answer file content. All share the same Rule prefix.
        /// </summary>
        public static LocKey AnswerFileRuleExtractorMissing => new("WIMUtil_AnswerFile_Rule_ExtractorMissing");
        public static LocKey AnswerFileRuleFileEmpty => new("WIMUtil_AnswerFile_Rule_FileEmpty");
        public static LocKey AnswerFileRuleFilePathNotAbsolute => new("WIMUtil_AnswerFile_Rule_FilePathNotAbsolute");
        public static LocKey AnswerFileRuleFileUnreadable => new("WIMUtil_AnswerFile_Rule_FileUnreadable");
        public static LocKey AnswerFileRuleInlineQuote => new("WIMUtil_AnswerFile_Rule_InlineQuote");
        public static LocKey AnswerFileRuleNoAdministratorAccount => new("WIMUtil_AnswerFile_Rule_NoAdministratorAccount");
        public static LocKey AnswerFileRuleNotWellFormed => new("WIMUtil_AnswerFile_Rule_NotWellFormed");
        /// <summary>
        /// OrderDuplicate and OrderInvalid are two separate rule keys, so each condition gets its
        /// own message.
        /// </summary>
        public static LocKey AnswerFileRuleOrderDuplicate => new("WIMUtil_AnswerFile_Rule_OrderDuplicate");
        public static LocKey AnswerFileRuleOrderInvalid => new("WIMUtil_AnswerFile_Rule_OrderInvalid");
        public static LocKey AnswerFileRuleParserUnavailable => new("WIMUtil_AnswerFile_Rule_ParserUnavailable");
        public static LocKey AnswerFileRulePowerShellParse => new("WIMUtil_AnswerFile_Rule_PowerShellParse");
        public static LocKey AnswerFileRuleProductKeyEmpty => new("WIMUtil_AnswerFile_Rule_ProductKeyEmpty");
        public static LocKey AnswerFileRuleRegFileSyntax => new("WIMUtil_AnswerFile_Rule_RegFileSyntax");
        public static LocKey AnswerFileRuleRegistryRoot => new("WIMUtil_AnswerFile_Rule_RegistryRoot");
        /// <summary>
        /// The last two rule keys cover scripts, with ScriptNotCarried and ScriptPathUnknown under
        /// the same "WIMUtil_AnswerFile_Rule_" prefix as the others.
        /// </summary>
        public static LocKey AnswerFileRuleScriptNotCarried => new("WIMUtil_AnswerFile_Rule_ScriptNotCarried");
        public static LocKey AnswerFileRuleScriptPathUnknown => new("WIMUtil_AnswerFile_Rule_ScriptPathUnknown");
    }
}
