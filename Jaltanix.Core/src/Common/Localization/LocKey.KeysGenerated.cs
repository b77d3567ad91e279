/*
 * Gives named, compile-time access to the string keys that pick localized texts, so callers write
 * LocKey.Settings.ThemeTitle instead of a raw literal. Each nested static class groups keys that
 * share one string prefix. Every member is an expression-bodied getter that builds a new LocKey
 * from a fixed literal on each access. Nothing is cached and no state is shared, so these members
 * can be read in any order at any time. The literal alone decides which text a key names; the
 * property name is only the C# handle for it.
 */
namespace Jaltanix.Core.Features.Common.Localization;

/// <summary>
/// Well-known locale keys.
/// </summary>
public readonly partial struct LocKey : System.IEquatable<LocKey>
{
    /// <summary>
    /// <c>Review_Mode_*</c> keys.
    /// </summary>
    public static partial class Review
    {
        /// <summary>
        /// Property names here follow one pattern: drop the class prefix, remove underscores and
        /// capitalize each segment, so "Review_Mode_Select_Action" becomes ModeSelectAction. The
        /// constructor receives the literal, not the name. Renaming a property leaves the key
        /// unchanged, while editing the string points it at a different text.
        /// </summary>
        public static LocKey ModeDontApply => new("Review_Mode_DontApply");

        /// <summary>
        /// Only "Review_" is stripped, so the Mode segment stays in every name in this class.
        /// Select_Action is two segments in the literal, while DontApply just above is one. The
        /// name hides that difference, so the literal must be copied as written.
        /// </summary>
        public static LocKey ModeSelectAction => new("Review_Mode_Select_Action");

        public static LocKey ModeSkipCheckbox => new("Review_Mode_Skip_Checkbox");

        /// <summary>
        /// The three ModeStatus keys share the stem "Review_Mode_Status_" but are independent keys.
        /// None is derived from another, so a caller picks exactly one of AllMatch, Format or
        /// NoItems.
        /// </summary>
        public static LocKey ModeStatusAllMatch => new("Review_Mode_Status_AllMatch");

        public static LocKey ModeStatusFormat => new("Review_Mode_Status_Format");

        public static LocKey ModeStatusNoItems => new("Review_Mode_Status_NoItems");

        public static LocKey ModeTitle => new("Review_Mode_Title");
    }

    /// <summary>
    /// <c>ServiceOption_*</c> — service startup-type labels.
    /// </summary>
    public static class ServiceOption
    {
        /// <summary>
        /// Three startup types each have a plain key and a Recommended key, six members in all.
        /// Each pair differs only by a Recommended suffix with no underscore before it, for example
        /// "ServiceOption_Disabled" and "ServiceOption_DisabledRecommended".
        /// </summary>
        public static LocKey Automatic => new("ServiceOption_Automatic");

        public static LocKey AutomaticRecommended => new("ServiceOption_AutomaticRecommended");

        public static LocKey Disabled => new("ServiceOption_Disabled");

        public static LocKey DisabledRecommended => new("ServiceOption_DisabledRecommended");

        public static LocKey Manual => new("ServiceOption_Manual");

        public static LocKey ManualRecommended => new("ServiceOption_ManualRecommended");
    }

    /// <summary>
    /// <c>SettingGroup_*</c> — group titles.
    /// </summary>
    public static class SettingGroup
    {
        /// <summary>
        /// Members in this class are in ordinal order of property name, where uppercase sorts
        /// before lowercase. AMDPowerSlider and ATIPowerPlay therefore come before Accessibility,
        /// because 'M' and 'T' precede 'c'. Putting a new group title by the same rule keeps the
        /// list easy to search.
        /// </summary>
        public static LocKey AMDPowerSlider => new("SettingGroup_AMDPowerSlider");

        public static LocKey ATIPowerPlay => new("SettingGroup_ATIPowerPlay");

        public static LocKey Accessibility => new("SettingGroup_Accessibility");

        public static LocKey Accounts => new("SettingGroup_Accounts");

        /// <summary>
        /// The literal keeps its underscores, "SettingGroup_Activity_History", while the name drops
        /// them. Other entries in this class have no underscores after the prefix at all. A new
        /// entry must copy the exact literal rather than rebuild it from the property name.
        /// </summary>
        public static LocKey ActivityHistory => new("SettingGroup_Activity_History");

        public static LocKey AdditionalSettings => new("SettingGroup_Additional_Settings");

        public static LocKey AppPermissions => new("SettingGroup_App_Permissions");

        public static LocKey Background => new("SettingGroup_Background");

        public static LocKey Battery => new("SettingGroup_Battery");

        public static LocKey ContentDeliveryAdvertising => new("SettingGroup_Content_Delivery_Advertising");

        public static LocKey ContextMenu => new("SettingGroup_Context_Menu");

        public static LocKey DeliveryStore => new("SettingGroup_Delivery_Store");

        public static LocKey Desktop => new("SettingGroup_Desktop");

        /// <summary>
        /// Desktop and DesktopBackgroundSettings are two separate keys. The second literal has no
        /// inner underscores, unlike ActivityHistory above, so inserting underscores between words
        /// of the name would produce a key that does not match.
        /// </summary>
        public static LocKey DesktopBackgroundSettings => new("SettingGroup_DesktopBackgroundSettings");

        public static LocKey DevicesAndPeripherals => new("SettingGroup_Devices_and_Peripherals");

        public static LocKey DiagnosticsFeedback => new("SettingGroup_Diagnostics_Feedback");

        /// <summary>
        /// Lowercase segments in the literal, such as "and_partitions", are capitalized only in the
        /// property name. The literal keeps its own casing, and that spelling is what the
        /// constructor receives.
        /// </summary>
        public static LocKey DiskAndPartitions => new("SettingGroup_Disk_and_partitions");

        public static LocKey Display => new("SettingGroup_Display");

        public static LocKey EditionAndProductKey => new("SettingGroup_Edition_and_product_key");

        public static LocKey EnergySaver => new("SettingGroup_EnergySaver");

        public static LocKey FileAssociations => new("SettingGroup_File_Associations");

        public static LocKey FilesAndFolders => new("SettingGroup_Files_and_Folders");

        public static LocKey Formats => new("SettingGroup_Formats");

        public static LocKey General => new("SettingGroup_General");

        public static LocKey Graphics => new("SettingGroup_Graphics");

        public static LocKey HardDisk => new("SettingGroup_HardDisk");

        public static LocKey InkingAndTypingPersonalization => new("SettingGroup_Inking_and_typing_personalization");

        public static LocKey IntelRGraphicsSettings => new("SettingGroup_IntelRGraphicsSettings");

        public static LocKey InternetExplorer => new("SettingGroup_InternetExplorer");

        public static LocKey LanguageAndKeyboard => new("SettingGroup_Language_and_keyboard");

        public static LocKey Layout => new("SettingGroup_Layout");

        public static LocKey LockScreen => new("SettingGroup_Lock_Screen");

        public static LocKey MicrosoftEdgeAI => new("SettingGroup_Microsoft_Edge_AI");

        public static LocKey MicrosoftOfficeAI => new("SettingGroup_Microsoft_Office_AI");

        public static LocKey MultimediaSettings => new("SettingGroup_MultimediaSettings");

        public static LocKey Multitasking => new("SettingGroup_Multitasking");

        public static LocKey NavigationPane => new("SettingGroup_Navigation_Pane");

        public static LocKey Network => new("SettingGroup_Network");

        public static LocKey PCIExpress => new("SettingGroup_PCI_Express");

        /// <summary>
        /// The lowercase "and" stays in both the name and the literal because the literal has no
        /// underscore around it. The capitalizing pattern has no segment boundary to act on there;
        /// USBsettings below keeps its lowercase tail for the same reason.
        /// </summary>
        public static LocKey PowerButtonsandLid => new("SettingGroup_PowerButtonsandLid");

        public static LocKey PrivacyNotifications => new("SettingGroup_Privacy_Notifications");

        public static LocKey Processor => new("SettingGroup_Processor");

        /// <summary>
        /// The three Processor keys mix styles: "SettingGroup_Processor_architecture" has an
        /// underscore and a lowercase segment, while "SettingGroup_ProcessorPowerManagement" has
        /// neither. Their names look alike but the literals follow no shared rule.
        /// </summary>
        public static LocKey ProcessorArchitecture => new("SettingGroup_Processor_architecture");

        public static LocKey ProcessorPowerManagement => new("SettingGroup_ProcessorPowerManagement");

        public static LocKey Region => new("SettingGroup_Region");

        public static LocKey RepairAndMaintenance => new("SettingGroup_Repair_and_Maintenance");

        public static LocKey ScheduledTasks => new("SettingGroup_Scheduled_Tasks");

        public static LocKey SearchPermissions => new("SettingGroup_Search_permissions");

        public static LocKey Security => new("SettingGroup_Security");

        public static LocKey SecurityNotifications => new("SettingGroup_Security_Notifications");

        public static LocKey SetupScreens => new("SettingGroup_Setup_screens");

        public static LocKey Sleep => new("SettingGroup_Sleep");

        public static LocKey Speech => new("SettingGroup_Speech");

        public static LocKey StartMenu => new("SettingGroup_StartMenu");

        /// <summary>
        /// StartMenu and StartMenuSettings are distinct keys with different spellings,
        /// "SettingGroup_StartMenu" and "SettingGroup_Start_Menu_Settings". Adding underscores to
        /// the first does not give a prefix of the second.
        /// </summary>
        public static LocKey StartMenuSettings => new("SettingGroup_Start_Menu_Settings");

        public static LocKey SwitchableGraphics => new("SettingGroup_SwitchableGraphics");

        public static LocKey SystemNotifications => new("SettingGroup_System_Notifications");

        public static LocKey SystemServices => new("SettingGroup_System_Services");

        public static LocKey SystemSounds => new("SettingGroup_System_Sounds");

        public static LocKey TaskbarBehavior => new("SettingGroup_Taskbar_Behavior");

        public static LocKey TaskbarIcons => new("SettingGroup_Taskbar_Icons");

        public static LocKey ThemeMode => new("SettingGroup_Theme_Mode");

        public static LocKey ThisPCFolders => new("SettingGroup_This_PC_Folders");

        public static LocKey Time => new("SettingGroup_Time");

        public static LocKey Transparency => new("SettingGroup_Transparency");

        public static LocKey Troubleshooting => new("SettingGroup_Troubleshooting");

        public static LocKey USBsettings => new("SettingGroup_USBsettings");

        public static LocKey UpdateBehavior => new("SettingGroup_Update_Behavior");

        public static LocKey UpdatePolicy => new("SettingGroup_Update_Policy");

        public static LocKey VisualEffects => new("SettingGroup_Visual_Effects");

        /// <summary>
        /// The numeric segment merges into the name: "Windows_11_requirements" becomes
        /// Windows11Requirements. In ordinal order it sorts before WindowsAI because the digit '1'
        /// precedes 'A'.
        /// </summary>
        public static LocKey Windows11Requirements => new("SettingGroup_Windows_11_requirements");

        public static LocKey WindowsAI => new("SettingGroup_Windows_AI");

        public static LocKey WirelessAdapterSettings => new("SettingGroup_WirelessAdapterSettings");

        public static LocKey Xbox => new("SettingGroup_Xbox");

        public static LocKey YourOwnScripts => new("SettingGroup_Your_own_scripts");
    }

    /// <summary>
    /// <c>Settings_*</c> — application settings.
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// The prefix "Settings_" differs from "SettingGroup_", so similar-looking names in the two
        /// classes still produce different literals. This class holds the application's own options
        /// rather than group titles.
        /// </summary>
        public static LocKey BackgroundLabel => new("Settings_Background_Label");

        /// <summary>
        /// Most options here come as a Title key and a Description key on one stem, such as
        /// "Settings_CloseToTray_Title" and "Settings_CloseToTray_Description". Each pair is two
        /// independent keys, so adding one does not create the other.
        /// </summary>
        public static LocKey CloseToTrayDescription => new("Settings_CloseToTray_Description");

        public static LocKey CloseToTrayTitle => new("Settings_CloseToTray_Title");

        public static LocKey ConfigFileDescription => new("Settings_ConfigFile_Description");

        public static LocKey ConfigFileTitle => new("Settings_ConfigFile_Title");

        public static LocKey ConfigsProfilesLabel => new("Settings_ConfigsProfiles_Label");

        public static LocKey CreateRestorePointButton => new("Settings_CreateRestorePoint_Button");

        public static LocKey Description => new("Settings_Description");

        public static LocKey LanguageDescription => new("Settings_Language_Description");

        /// <summary>
        /// No "Settings_Language_Title" literal exists in this class. The language entries are
        /// LanguageDescription and MenuLanguage, whose literal "Settings_Menu_Language" does not
        /// follow the Title/Description stem pattern.
        /// </summary>
        public static LocKey MenuLanguage => new("Settings_Menu_Language");

        public static LocKey MinimizeToTrayDescription => new("Settings_MinimizeToTray_Description");

        public static LocKey MinimizeToTrayTitle => new("Settings_MinimizeToTray_Title");

        /// <summary>
        /// The two outcome keys share the stem "Settings_RestorePoint_" and differ only by the Fail
        /// or Success suffix.
        /// </summary>
        public static LocKey RestorePointFail => new("Settings_RestorePoint_Fail");

        public static LocKey RestorePointSuccess => new("Settings_RestorePoint_Success");

        public static LocKey SignInPortableUnavailable => new("Settings_SignIn_PortableUnavailable");

        public static LocKey SignInUnsafeFolderMessage => new("Settings_SignIn_UnsafeFolder_Message");

        public static LocKey StartInTrayDescription => new("Settings_StartInTray_Description");

        public static LocKey StartInTrayOtsUnavailable => new("Settings_StartInTray_OtsUnavailable");

        public static LocKey StartInTrayTitle => new("Settings_StartInTray_Title");

        public static LocKey SystemProtectionDescription => new("Settings_SystemProtection_Description");

        public static LocKey SystemProtectionTitle => new("Settings_SystemProtection_Title");

        public static LocKey ThemeDescription => new("Settings_Theme_Description");

        public static LocKey ThemeTitle => new("Settings_Theme_Title");

        /// <summary>
        /// Title here is "Settings_Title", with no option stem. It is not the same key as
        /// ThemeTitle or TrayTitle, nor as Support.Title, which shares the property name but has
        /// the literal "Support_Title".
        /// </summary>
        public static LocKey Title => new("Settings_Title");

        public static LocKey TrayDescription => new("Settings_Tray_Description");

        public static LocKey TrayTitle => new("Settings_Tray_Title");

        public static LocKey UpdateActionDescription => new("Settings_UpdateAction_Description");

        /// <summary>
        /// The UpdateAction choices Install and Notify and the UpdateCheck choices Daily, Off and
        /// Weekly are each one key per option. They sit next to their own Title and Description
        /// keys and are ordered by property name.
        /// </summary>
        public static LocKey UpdateActionInstall => new("Settings_UpdateAction_Install");

        public static LocKey UpdateActionNotify => new("Settings_UpdateAction_Notify");

        public static LocKey UpdateActionTitle => new("Settings_UpdateAction_Title");

        public static LocKey UpdateCheckDaily => new("Settings_UpdateCheck_Daily");

        public static LocKey UpdateCheckDescription => new("Settings_UpdateCheck_Description");

        public static LocKey UpdateCheckOff => new("Settings_UpdateCheck_Off");

        public static LocKey UpdateCheckTitle => new("Settings_UpdateCheck_Title");

        public static LocKey UpdateCheckWeekly => new("Settings_UpdateCheck_Weekly");

        /// <summary>
        /// The stem "Settings_JaltanixUpdateAction_" differs from "Settings_UpdateAction_", so this
        /// Title/Description pair is separate from the UpdateAction keys above.
        /// </summary>
        public static LocKey JaltanixUpdateActionDescription => new("Settings_JaltanixUpdateAction_Description");

        public static LocKey JaltanixUpdateActionTitle => new("Settings_JaltanixUpdateAction_Title");
    }

    /// <summary>
    /// <c>SoftwareApps_*</c> — app management.
    /// </summary>
    public static class SoftwareApps
    {
        /// <summary>
        /// The two Autounattend banner keys differ only in the tab suffix, ExternalApps or
        /// WindowsApps, which matches the two Tab keys further down. BuilderBannerConfig has no tab
        /// suffix.
        /// </summary>
        public static LocKey BuilderBannerAutounattendExternalApps => new("SoftwareApps_Builder_Banner_Autounattend_ExternalApps");

        public static LocKey BuilderBannerAutounattendWindowsApps => new("SoftwareApps_Builder_Banner_Autounattend_WindowsApps");

        public static LocKey BuilderBannerConfig => new("SoftwareApps_Builder_Banner_Config");

        /// <summary>
        /// Four distinct button keys exist: InstallOrUpdateSelected, InstallSelected,
        /// UninstallSelected and UpdateSelected. The combined InstallOrUpdate text is its own key
        /// and is not composed from the other two.
        /// </summary>
        public static LocKey ButtonInstallOrUpdateSelected => new("SoftwareApps_Button_InstallOrUpdateSelected");

        public static LocKey ButtonInstallSelected => new("SoftwareApps_Button_InstallSelected");

        public static LocKey ButtonUninstallSelected => new("SoftwareApps_Button_UninstallSelected");

        public static LocKey ButtonUpdateSelected => new("SoftwareApps_Button_UpdateSelected");

        /// <summary>
        /// Twelve column-header keys share the stem "SoftwareApps_Column_". TechnicalDetails has
        /// its own Column keys under a different prefix, so none of these collide with them.
        /// </summary>
        public static LocKey ColumnDescription => new("SoftwareApps_Column_Description");

        public static LocKey ColumnGroup => new("SoftwareApps_Column_Group");

        public static LocKey ColumnInstallable => new("SoftwareApps_Column_Installable");

        public static LocKey ColumnInstalledOn => new("SoftwareApps_Column_InstalledOn");

        public static LocKey ColumnName => new("SoftwareApps_Column_Name");

        public static LocKey ColumnPackageId => new("SoftwareApps_Column_PackageId");

        public static LocKey ColumnPublisher => new("SoftwareApps_Column_Publisher");

        public static LocKey ColumnSize => new("SoftwareApps_Column_Size");

        public static LocKey ColumnStatus => new("SoftwareApps_Column_Status");

        public static LocKey ColumnType => new("SoftwareApps_Column_Type");

        public static LocKey ColumnUpdate => new("SoftwareApps_Column_Update");

        public static LocKey ColumnVersion => new("SoftwareApps_Column_Version");

        /// <summary>
        /// ExportList and ExportListDialogTitle are separate keys. The second appends
        /// "_DialogTitle" to the first literal, but reading one never yields the other.
        /// </summary>
        public static LocKey ExportList => new("SoftwareApps_ExportList");

        public static LocKey ExportListDialogTitle => new("SoftwareApps_ExportList_DialogTitle");

        public static LocKey FilterAll => new("SoftwareApps_Filter_All");

        public static LocKey ShowInstalledOnly => new("SoftwareApps_ShowInstalledOnly");

        public static LocKey ShowUpdatesOnly => new("SoftwareApps_ShowUpdatesOnly");

        /// <summary>
        /// The three name-sort options and the table hint share the stem "SoftwareApps_Sort_".
        /// NameAZInstalledFirst is a separate key, not NameAZ with an added qualifier.
        /// </summary>
        public static LocKey SortNameAZ => new("SoftwareApps_Sort_NameAZ");

        public static LocKey SortNameAZInstalledFirst => new("SoftwareApps_Sort_NameAZInstalledFirst");

        public static LocKey SortNameZA => new("SoftwareApps_Sort_NameZA");

        public static LocKey SortTableHint => new("SoftwareApps_Sort_TableHint");

        public static LocKey TabExternalApps => new("SoftwareApps_Tab_ExternalApps");

        public static LocKey TabWindowsApps => new("SoftwareApps_Tab_WindowsApps");

        /// <summary>
        /// Four app-type labels share the stem "SoftwareApps_Type_", one key per type: AppxPackage,
        /// DesktopApp, LegacyCapability and OptionalFeature.
        /// </summary>
        public static LocKey TypeAppxPackage => new("SoftwareApps_Type_AppxPackage");

        public static LocKey TypeDesktopApp => new("SoftwareApps_Type_DesktopApp");

        public static LocKey TypeLegacyCapability => new("SoftwareApps_Type_LegacyCapability");

        public static LocKey TypeOptionalFeature => new("SoftwareApps_Type_OptionalFeature");
    }

    /// <summary>
    /// <c>Startup_*</c> — startup walkthrough.
    /// </summary>
    public static class Startup
    {
        /// <summary>
        /// Every key in this class carries "Startup_Backup_", so Backup stays at the front of each
        /// property name once "Startup_" is stripped.
        /// </summary>
        public static LocKey BackupButtonCreate => new("Startup_Backup_Button_Create");

        public static LocKey BackupButtonSkip => new("Startup_Backup_Button_Skip");

        public static LocKey BackupConfigCreated => new("Startup_Backup_ConfigCreated");

        public static LocKey BackupIntro => new("Startup_Backup_Intro");

        /// <summary>
        /// The suffix joins without an underscore, "RestoreCreatedFail", while the title variants
        /// below use "Title_Fail" and "Title_Success" with one. The literals must be copied exactly
        /// rather than built by a shared rule.
        /// </summary>
        public static LocKey BackupRestoreCreatedFail => new("Startup_Backup_RestoreCreatedFail");

        public static LocKey BackupRestoreCreatedSuccess => new("Startup_Backup_RestoreCreatedSuccess");

        public static LocKey BackupRestoreOffer => new("Startup_Backup_RestoreOffer");

        public static LocKey BackupSkipWarning => new("Startup_Backup_SkipWarning");

        public static LocKey BackupTitle => new("Startup_Backup_Title");

        public static LocKey BackupTitleFail => new("Startup_Backup_Title_Fail");

        public static LocKey BackupTitleSuccess => new("Startup_Backup_Title_Success");
    }

    /// <summary>
    /// <c>Status_*</c> — install/uninstall status labels.
    /// </summary>
    public static class Status
    {
        /// <summary>
        /// CanReinstall and CannotReinstall are two keys whose literals differ only by "not".
        /// Installed and NotInstalled form a second pair in the same way.
        /// </summary>
        public static LocKey CanReinstall => new("Status_CanReinstall");

        public static LocKey CannotReinstall => new("Status_CannotReinstall");

        public static LocKey Installed => new("Status_Installed");

        public static LocKey NotInstalled => new("Status_NotInstalled");
    }

    /// <summary>
    /// <c>Support_*</c> — supporters dialog.
    /// </summary>
    public static class Support
    {
        public static LocKey BecomeSponsor => new("Support_BecomeSponsor");

        public static LocKey Disclaimer => new("Support_Disclaimer");

        public static LocKey HowToJoin => new("Support_HowToJoin");

        public static LocKey ManyMore => new("Support_ManyMore");

        public static LocKey Message => new("Support_Message");

        /// <summary>
        /// MonthlyKey and MonthsShort are separate keys under the Support prefix, and the name
        /// MonthlyKey is part of the literal "Support_MonthlyKey".
        /// </summary>
        public static LocKey MonthlyKey => new("Support_MonthlyKey");

        public static LocKey MonthsShort => new("Support_MonthsShort");

        public static LocKey NoCountdown => new("Support_NoCountdown");

        public static LocKey Question => new("Support_Question");

        public static LocKey Sponsors => new("Support_Sponsors");

        public static LocKey SponsorsSub => new("Support_SponsorsSub");

        public static LocKey Supporters => new("Support_Supporters");

        public static LocKey SupportersSub => new("Support_SupportersSub");

        public static LocKey ThankBusinessSponsors => new("Support_ThankBusinessSponsors");

        public static LocKey Title => new("Support_Title");

        public static LocKey TitleBarLabel => new("Support_TitleBarLabel");
    }

    /// <summary>
    /// <c>TechnicalDetails_*</c> — technical details popups.
    /// </summary>
    public static partial class TechnicalDetails
    {
        /// <summary>
        /// The Detail variants append "Detail" with no underscore, for example
        /// "TechnicalDetails_Apply_ConfirmationDetail". The Tooltip keys in this class put an
        /// underscore before "Tooltip".
        /// </summary>
        public static LocKey ApplyConfirmation => new("TechnicalDetails_Apply_Confirmation");

        public static LocKey ApplyConfirmationDetail => new("TechnicalDetails_Apply_ConfirmationDetail");

        public static LocKey ApplyReboot => new("TechnicalDetails_Apply_Reboot");

        public static LocKey ApplyRebootDetail => new("TechnicalDetails_Apply_RebootDetail");

        /// <summary>
        /// The restart-chip base key has two variants that add "_Deferred" or "_Service" after
        /// "TechnicalDetails_Apply_RestartChip". Each of the three is looked up independently.
        /// </summary>
        public static LocKey ApplyRestartChip => new("TechnicalDetails_Apply_RestartChip");

        public static LocKey ApplyRestartChipDeferred => new("TechnicalDetails_Apply_RestartChip_Deferred");

        public static LocKey ApplyRestartChipService => new("TechnicalDetails_Apply_RestartChip_Service");

        /// <summary>
        /// Fourteen chips each have a tooltip key whose literal appends "_Tooltip" to the chip
        /// literal, for example "TechnicalDetails_Chip_ApplyOnly" and
        /// "TechnicalDetails_Chip_ApplyOnly_Tooltip". Each chip is listed directly before its
        /// tooltip, so adding a chip means adding both members.
        /// </summary>
        public static LocKey ChipApplyOnly => new("TechnicalDetails_Chip_ApplyOnly");

        public static LocKey ChipApplyOnlyTooltip => new("TechnicalDetails_Chip_ApplyOnly_Tooltip");

        public static LocKey ChipDesktopSlideshow => new("TechnicalDetails_Chip_DesktopSlideshow");

        public static LocKey ChipDesktopSlideshowTooltip => new("TechnicalDetails_Chip_DesktopSlideshow_Tooltip");

        public static LocKey ChipDetectionOnly => new("TechnicalDetails_Chip_DetectionOnly");

        public static LocKey ChipDetectionOnlyTooltip => new("TechnicalDetails_Chip_DetectionOnly_Tooltip");

        public static LocKey ChipEnablementKey => new("TechnicalDetails_Chip_EnablementKey");

        public static LocKey ChipEnablementKeyTooltip => new("TechnicalDetails_Chip_EnablementKey_Tooltip");

        public static LocKey ChipGroupPolicy => new("TechnicalDetails_Chip_GroupPolicy");

        public static LocKey ChipGroupPolicyTooltip => new("TechnicalDetails_Chip_GroupPolicy_Tooltip");

        public static LocKey ChipHardwareControlled => new("TechnicalDetails_Chip_HardwareControlled");

        public static LocKey ChipHardwareControlledTooltip => new("TechnicalDetails_Chip_HardwareControlled_Tooltip");

        public static LocKey ChipKeyedOptions => new("TechnicalDetails_Chip_KeyedOptions");

        public static LocKey ChipKeyedOptionsTooltip => new("TechnicalDetails_Chip_KeyedOptions_Tooltip");

        public static LocKey ChipNumericRange => new("TechnicalDetails_Chip_NumericRange");

        public static LocKey ChipNumericRangeTooltip => new("TechnicalDetails_Chip_NumericRange_Tooltip");

        public static LocKey ChipOsSpecific => new("TechnicalDetails_Chip_OsSpecific");

        public static LocKey ChipOsSpecificTooltip => new("TechnicalDetails_Chip_OsSpecific_Tooltip");

        public static LocKey ChipPartOfValue => new("TechnicalDetails_Chip_PartOfValue");

        public static LocKey ChipPartOfValueTooltip => new("TechnicalDetails_Chip_PartOfValue_Tooltip");

        public static LocKey ChipPerMonitor => new("TechnicalDetails_Chip_PerMonitor");

        public static LocKey ChipPerMonitorTooltip => new("TechnicalDetails_Chip_PerMonitor_Tooltip");

        public static LocKey ChipPerNetworkInterface => new("TechnicalDetails_Chip_PerNetworkInterface");

        public static LocKey ChipPerNetworkInterfaceTooltip => new("TechnicalDetails_Chip_PerNetworkInterface_Tooltip");

        public static LocKey ChipReadOnly => new("TechnicalDetails_Chip_ReadOnly");

        public static LocKey ChipReadOnlyTooltip => new("TechnicalDetails_Chip_ReadOnly_Tooltip");

        public static LocKey ChipSubKey => new("TechnicalDetails_Chip_SubKey");

        public static LocKey ChipSubKeyTooltip => new("TechnicalDetails_Chip_SubKey_Tooltip");

        /// <summary>
        /// CodeWhenSetTo has three variants that add "_AfterSetup", "_WithApps" or "_WithoutApps"
        /// after "TechnicalDetails_Code_WhenSetTo". WithApps and WithoutApps are separate keys.
        /// </summary>
        public static LocKey CodeWhenSetTo => new("TechnicalDetails_Code_WhenSetTo");

        public static LocKey CodeWhenSetToAfterSetup => new("TechnicalDetails_Code_WhenSetTo_AfterSetup");

        public static LocKey CodeWhenSetToWithApps => new("TechnicalDetails_Code_WhenSetTo_WithApps");

        public static LocKey CodeWhenSetToWithoutApps => new("TechnicalDetails_Code_WhenSetTo_WithoutApps");

        /// <summary>
        /// These seven column keys use the prefix "TechnicalDetails_Column_", so they never match
        /// the SoftwareApps column literals even when the header text would look similar.
        /// </summary>
        public static LocKey ColumnOption => new("TechnicalDetails_Column_Option");

        public static LocKey ColumnPowerPlanScheme => new("TechnicalDetails_Column_PowerPlanScheme");

        public static LocKey ColumnPowerPlanStatus => new("TechnicalDetails_Column_PowerPlanStatus");

        public static LocKey ColumnPowerValue => new("TechnicalDetails_Column_PowerValue");

        public static LocKey ColumnRegFile => new("TechnicalDetails_Column_RegFile");

        public static LocKey ColumnRole => new("TechnicalDetails_Column_Role");

        public static LocKey ColumnScript => new("TechnicalDetails_Column_Script");

        public static LocKey Current => new("TechnicalDetails_Current");

        /// <summary>
        /// The Tooltip suffix follows the same "_Tooltip" rule as the chips:
        /// "TechnicalDetails_Current" becomes "TechnicalDetails_Current_Tooltip".
        /// </summary>
        public static LocKey CurrentTooltip => new("TechnicalDetails_Current_Tooltip");

        public static LocKey DefaultValue => new("TechnicalDetails_DefaultValue");

        public static LocKey DefaultValueName => new("TechnicalDetails_DefaultValueName");

        /// <summary>
        /// By property name, DefaultValueNameTooltip sorts before DefaultValueTooltip because 'N'
        /// precedes 'T'. That is why the tooltip of DefaultValue comes last in this group.
        /// </summary>
        public static LocKey DefaultValueNameTooltip => new("TechnicalDetails_DefaultValueName_Tooltip");

        public static LocKey DefaultValueTooltip => new("TechnicalDetails_DefaultValue_Tooltip");

        /// <summary>
        /// DeletesKey and DeletesValue are separate keys, "TechnicalDetails_DeletesKey" and
        /// "TechnicalDetails_DeletesValue", with no underscore inside either stem.
        /// </summary>
        public static LocKey DeletesKey => new("TechnicalDetails_DeletesKey");

        public static LocKey DeletesValue => new("TechnicalDetails_DeletesValue");

        /// <summary>
        /// The Desc segment stays in the name: "TechnicalDetails_Desc_AnswerFile" becomes
        /// DescAnswerFile.
        /// </summary>
        public static LocKey DescAnswerFile => new("TechnicalDetails_Desc_AnswerFile");
    }
}
