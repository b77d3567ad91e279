/*
 * Supplies typed localization keys for settings and for several feature areas. Each key is a
 * static property inside a static class that groups the keys of one setting or one area. Every
 * property is expression-bodied, so each read builds a new LocKey from a string literal instead of
 * returning a stored instance. Setting keys take the form "Setting_" plus a kebab-case setting id
 * plus "_" plus a part name, while the area classes use "Area_" followed by segments separated by
 * underscores. The properties share no state and need no particular call order.
 */
namespace Jaltanix.Core.Features.Common.Localization;

public readonly partial struct LocKey : IEquatable<LocKey>
{
    public static partial class Setting
    {
        /// <summary>
        /// Each class name is the kebab-case id with the hyphens removed and each segment
        /// capitalized, so "accessibility-filterkeys-hotkey" becomes AccessibilityFilterkeysHotkey.
        /// Only the literal reaches the LocKey constructor. Renaming a class leaves its keys
        /// unchanged, but editing a literal changes which key callers receive.
        /// </summary>
        public static class AccessibilityFilterkeysHotkey
        {
            /// <summary>
            /// Description and Name differ only in their trailing segment, "_Description" versus
            /// "_Name". Both must repeat the same id segment, here
            /// "accessibility-filterkeys-hotkey", or the two keys would refer to different
            /// settings.
            /// </summary>
            public static LocKey Description => new("Setting_accessibility-filterkeys-hotkey_Description");
            public static LocKey Name        => new("Setting_accessibility-filterkeys-hotkey_Name");
        }

        public static class AccessibilityHighcontrastHotkey
        {
            public static LocKey Description => new("Setting_accessibility-highcontrast-hotkey_Description");
            public static LocKey Name        => new("Setting_accessibility-highcontrast-hotkey_Name");
        }

        public static class AccessibilityMousekeysHotkey
        {
            public static LocKey Description => new("Setting_accessibility-mousekeys-hotkey_Description");
            public static LocKey Name        => new("Setting_accessibility-mousekeys-hotkey_Name");
        }

        public static class AccessibilityStickykeysHotkey
        {
            public static LocKey Description => new("Setting_accessibility-stickykeys-hotkey_Description");
            public static LocKey Name        => new("Setting_accessibility-stickykeys-hotkey_Name");
        }

        public static class AccessibilityTogglekeysHotkey
        {
            public static LocKey Description => new("Setting_accessibility-togglekeys-hotkey_Description");
            public static LocKey Name        => new("Setting_accessibility-togglekeys-hotkey_Name");
        }

        /// <summary>
        /// Classes are sorted alphabetically by id, which is why the amd and ati classes sit
        /// between the accessibility and autounattend groups. The compiler imposes no order, so
        /// where a class sits has no effect on the keys it produces.
        /// </summary>
        public static class AmdPowerSliderOverlay
        {
            public static LocKey Description => new("Setting_amd-power-slider-overlay_Description");
            public static LocKey Name        => new("Setting_amd-power-slider-overlay_Name");
        }

        public static class AtiPowerplaySetting
        {
            public static LocKey Description => new("Setting_ati-powerplay-setting_Description");
            public static LocKey Name        => new("Setting_ati-powerplay-setting_Name");
        }

        public static class AutounattendAccount
        {
            public static LocKey Description => new("Setting_autounattend-account_Description");
            public static LocKey Name        => new("Setting_autounattend-account_Name");
            /// <summary>
            /// Option keys end in "_Option_" plus a number that starts at 0, so Option2 here
            /// produces "Setting_autounattend-account_Option_2". Nothing derives the literal from
            /// the property name, so the digit in the name and the digit in the string have to be
            /// kept in step by hand.
            /// </summary>
            public static LocKey Option0     => new("Setting_autounattend-account_Option_0");
            public static LocKey Option1     => new("Setting_autounattend-account_Option_1");
            public static LocKey Option2     => new("Setting_autounattend-account_Option_2");
        }

        public static class AutounattendAccounts
        {
            public static LocKey Description => new("Setting_autounattend-accounts_Description");
            /// <summary>
            /// Some settings have an Error key next to Description and Name. Inside every class,
            /// members appear in alphabetical order of property name: Description, then Error if
            /// present, then Name, then any options.
            /// </summary>
            public static LocKey Error       => new("Setting_autounattend-accounts_Error");
            public static LocKey Name        => new("Setting_autounattend-accounts_Name");
        }

        public static class AutounattendArchitectureArm64
        {
            /// <summary>
            /// The architecture classes capitalize only the first letter of each id segment in the
            /// class name, so the id "arm64" becomes Arm64 and "x64" becomes X64, while the
            /// literals keep the lowercase forms.
            /// </summary>
            public static LocKey Description => new("Setting_autounattend-architecture-arm64_Description");
            public static LocKey Name        => new("Setting_autounattend-architecture-arm64_Name");
        }

        public static class AutounattendArchitectureX64
        {
            public static LocKey Description => new("Setting_autounattend-architecture-x64_Description");
            public static LocKey Name        => new("Setting_autounattend-architecture-x64_Name");
        }

        public static class AutounattendArchitectureX86
        {
            public static LocKey Description => new("Setting_autounattend-architecture-x86_Description");
            public static LocKey Name        => new("Setting_autounattend-architecture-x86_Name");
        }

        public static class AutounattendCleanup
        {
            /// <summary>
            /// AutounattendCleanup is followed by five classes whose ids extend
            /// "autounattend-cleanup-": crash-reports, old-components, servicing-logs, temp-files
            /// and update-downloads. Each key is a separate literal, so the shared prefix creates
            /// no link between the keys in this code.
            /// </summary>
            public static LocKey Description => new("Setting_autounattend-cleanup_Description");
            public static LocKey Name        => new("Setting_autounattend-cleanup_Name");
        }

        public static class AutounattendCleanupCrashReports
        {
            public static LocKey Description => new("Setting_autounattend-cleanup-crash-reports_Description");
            public static LocKey Name        => new("Setting_autounattend-cleanup-crash-reports_Name");
        }

        public static class AutounattendCleanupOldComponents
        {
            public static LocKey Description => new("Setting_autounattend-cleanup-old-components_Description");
            public static LocKey Name        => new("Setting_autounattend-cleanup-old-components_Name");
        }

        public static class AutounattendCleanupServicingLogs
        {
            public static LocKey Description => new("Setting_autounattend-cleanup-servicing-logs_Description");
            public static LocKey Name        => new("Setting_autounattend-cleanup-servicing-logs_Name");
        }

        public static class AutounattendCleanupTempFiles
        {
            public static LocKey Description => new("Setting_autounattend-cleanup-temp-files_Description");
            public static LocKey Name        => new("Setting_autounattend-cleanup-temp-files_Name");
        }

        public static class AutounattendCleanupUpdateDownloads
        {
            public static LocKey Description => new("Setting_autounattend-cleanup-update-downloads_Description");
            public static LocKey Name        => new("Setting_autounattend-cleanup-update-downloads_Name");
        }

        public static class AutounattendCompact
        {
            public static LocKey Description => new("Setting_autounattend-compact_Description");
            public static LocKey Name        => new("Setting_autounattend-compact_Name");
        }

        public static class AutounattendComputerName
        {
            public static LocKey Description => new("Setting_autounattend-computer-name_Description");
            /// <summary>
            /// The computer-name setting has an Error key, and the computer-name-unique class that
            /// follows has only Description and Name, even though its id begins with the same text.
            /// </summary>
            public static LocKey Error       => new("Setting_autounattend-computer-name_Error");
            public static LocKey Name        => new("Setting_autounattend-computer-name_Name");
        }

        public static class AutounattendComputerNameUnique
        {
            public static LocKey Description => new("Setting_autounattend-computer-name-unique_Description");
            public static LocKey Name        => new("Setting_autounattend-computer-name-unique_Name");
        }

        public static class AutounattendDeleteInstallers
        {
            public static LocKey Description => new("Setting_autounattend-delete-installers_Description");
            public static LocKey Name        => new("Setting_autounattend-delete-installers_Name");
        }

        public static class AutounattendDesktopShortcut
        {
            public static LocKey Description => new("Setting_autounattend-desktop-shortcut_Description");
            public static LocKey Name        => new("Setting_autounattend-desktop-shortcut_Name");
            /// <summary>
            /// The desktop-shortcut setting has three option keys, Option0 through Option2, which
            /// end in "_Option_0", "_Option_1" and "_Option_2".
            /// </summary>
            public static LocKey Option0     => new("Setting_autounattend-desktop-shortcut_Option_0");
            public static LocKey Option1     => new("Setting_autounattend-desktop-shortcut_Option_1");
            public static LocKey Option2     => new("Setting_autounattend-desktop-shortcut_Option_2");
        }

        public static class AutounattendDisk
        {
            public static LocKey Description => new("Setting_autounattend-disk_Description");
            public static LocKey Name        => new("Setting_autounattend-disk_Name");
            /// <summary>
            /// The disk setting has three numbered option keys. The three disk classes that follow
            /// each add an Error key, while this class has none.
            /// </summary>
            public static LocKey Option0     => new("Setting_autounattend-disk_Option_0");
            public static LocKey Option1     => new("Setting_autounattend-disk_Option_1");
            public static LocKey Option2     => new("Setting_autounattend-disk_Option_2");
        }

        public static class AutounattendDiskNumber
        {
            public static LocKey Description => new("Setting_autounattend-disk-number_Description");
            /// <summary>
            /// Disk-number, disk-recovery-size and disk-system-size each pair an Error key with
            /// Description and Name, and their ids all begin with "autounattend-disk-".
            /// </summary>
            public static LocKey Error       => new("Setting_autounattend-disk-number_Error");
            public static LocKey Name        => new("Setting_autounattend-disk-number_Name");
        }

        public static class AutounattendDiskRecoverySize
        {
            public static LocKey Description => new("Setting_autounattend-disk-recovery-size_Description");
            public static LocKey Error       => new("Setting_autounattend-disk-recovery-size_Error");
            public static LocKey Name        => new("Setting_autounattend-disk-recovery-size_Name");
        }

        public static class AutounattendDiskSystemSize
        {
            public static LocKey Description => new("Setting_autounattend-disk-system-size_Description");
            public static LocKey Error       => new("Setting_autounattend-disk-system-size_Error");
            public static LocKey Name        => new("Setting_autounattend-disk-system-size_Name");
        }

        public static class AutounattendEdition
        {
            public static LocKey Description => new("Setting_autounattend-edition_Description");
            public static LocKey Name        => new("Setting_autounattend-edition_Name");
            /// <summary>
            /// The edition setting has 16 option keys, Option0 to Option15, listed in string-sort
            /// order. Option10 to Option15 therefore come between Option1 and Option2, and Option9
            /// is last. Source order does not match numeric order, so look up an option by its
            /// name, not by its position.
            /// </summary>
            public static LocKey Option0     => new("Setting_autounattend-edition_Option_0");
            public static LocKey Option1     => new("Setting_autounattend-edition_Option_1");
            public static LocKey Option10    => new("Setting_autounattend-edition_Option_10");
            public static LocKey Option11    => new("Setting_autounattend-edition_Option_11");
            public static LocKey Option12    => new("Setting_autounattend-edition_Option_12");
            public static LocKey Option13    => new("Setting_autounattend-edition_Option_13");
            public static LocKey Option14    => new("Setting_autounattend-edition_Option_14");
            public static LocKey Option15    => new("Setting_autounattend-edition_Option_15");
            public static LocKey Option2     => new("Setting_autounattend-edition_Option_2");
            public static LocKey Option3     => new("Setting_autounattend-edition_Option_3");
            public static LocKey Option4     => new("Setting_autounattend-edition_Option_4");
            public static LocKey Option5     => new("Setting_autounattend-edition_Option_5");
            public static LocKey Option6     => new("Setting_autounattend-edition_Option_6");
            public static LocKey Option7     => new("Setting_autounattend-edition_Option_7");
            public static LocKey Option8     => new("Setting_autounattend-edition_Option_8");
            public static LocKey Option9     => new("Setting_autounattend-edition_Option_9");
        }

        public static class AutounattendHardwareChecks
        {
            public static LocKey Description => new("Setting_autounattend-hardware-checks_Description");
            public static LocKey Name        => new("Setting_autounattend-hardware-checks_Name");
        }

        public static class AutounattendKeepRemoved
        {
            public static LocKey Description => new("Setting_autounattend-keep-removed_Description");
            public static LocKey Name        => new("Setting_autounattend-keep-removed_Name");
            /// <summary>
            /// The keep-removed setting follows the three-option pattern, Option0 to Option2, with
            /// literals ending in "_Option_0" to "_Option_2".
            /// </summary>
            public static LocKey Option0     => new("Setting_autounattend-keep-removed_Option_0");
            public static LocKey Option1     => new("Setting_autounattend-keep-removed_Option_1");
            public static LocKey Option2     => new("Setting_autounattend-keep-removed_Option_2");
        }

        public static class AutounattendLicencePage
        {
            public static LocKey Description => new("Setting_autounattend-licence-page_Description");
            public static LocKey Name        => new("Setting_autounattend-licence-page_Name");
        }

        public static class AutounattendMediaEditions
        {
            public static LocKey Description => new("Setting_autounattend-media-editions_Description");
            public static LocKey Name        => new("Setting_autounattend-media-editions_Name");
            /// <summary>
            /// The media-editions setting has three option keys. The media-editions-list class that
            /// follows is a separate id with only Description and Name, even though its id begins
            /// with the same text.
            /// </summary>
            public static LocKey Option0     => new("Setting_autounattend-media-editions_Option_0");
            public static LocKey Option1     => new("Setting_autounattend-media-editions_Option_1");
            public static LocKey Option2     => new("Setting_autounattend-media-editions_Option_2");
        }

        public static class AutounattendMediaEditionsList
        {
            public static LocKey Description => new("Setting_autounattend-media-editions-list_Description");
            public static LocKey Name        => new("Setting_autounattend-media-editions-list_Name");
        }

        public static class AutounattendNetfx3
        {
            public static LocKey Description => new("Setting_autounattend-netfx3_Description");
            public static LocKey Name        => new("Setting_autounattend-netfx3_Name");
        }

        public static class AutounattendNetfx3RemoveSource
        {
            /// <summary>
            /// The id "autounattend-netfx3-remove-source" extends "autounattend-netfx3". As with
            /// the other id families, the two classes are independent and share no members.
            /// </summary>
            public static LocKey Description => new("Setting_autounattend-netfx3-remove-source_Description");
            public static LocKey Name        => new("Setting_autounattend-netfx3-remove-source_Name");
        }

        public static class AutounattendNetworkPage
        {
            public static LocKey Description => new("Setting_autounattend-network-page_Description");
            public static LocKey Name        => new("Setting_autounattend-network-page_Name");
        }

        public static class AutounattendOemRegistrationPage
        {
            public static LocKey Description => new("Setting_autounattend-oem-registration-page_Description");
            public static LocKey Name        => new("Setting_autounattend-oem-registration-page_Name");
        }

        public static class AutounattendOobeNetwork
        {
            public static LocKey Description => new("Setting_autounattend-oobe-network_Description");
            public static LocKey Name        => new("Setting_autounattend-oobe-network_Name");
            /// <summary>
            /// The oobe-network setting has only two option keys, Option0 and Option1, producing
            /// "Setting_autounattend-oobe-network_Option_0" and "_Option_1".
            /// </summary>
            public static LocKey Option0     => new("Setting_autounattend-oobe-network_Option_0");
            public static LocKey Option1     => new("Setting_autounattend-oobe-network_Option_1");
        }

        public static class AutounattendOwnInstallers
        {
            public static LocKey Description => new("Setting_autounattend-own-installers_Description");
            public static LocKey Name        => new("Setting_autounattend-own-installers_Name");
        }

        public static class AutounattendPrivacy
        {
            public static LocKey Description => new("Setting_autounattend-privacy_Description");
            public static LocKey Name        => new("Setting_autounattend-privacy_Name");
            /// <summary>
            /// The privacy setting has three option keys, with literals ending in "_Option_0",
            /// "_Option_1" and "_Option_2".
            /// </summary>
            public static LocKey Option0     => new("Setting_autounattend-privacy_Option_0");
            public static LocKey Option1     => new("Setting_autounattend-privacy_Option_1");
            public static LocKey Option2     => new("Setting_autounattend-privacy_Option_2");
        }

        public static class AutounattendProductKey
        {
            public static LocKey Description => new("Setting_autounattend-product-key_Description");
            /// <summary>
            /// The product-key setting pairs an Error key with Description and Name, following the
            /// same Description, Error, Name order as the other classes.
            /// </summary>
            public static LocKey Error       => new("Setting_autounattend-product-key_Error");
            public static LocKey Name        => new("Setting_autounattend-product-key_Name");
        }

        public static class AutounattendSetupLanguage
        {
            public static LocKey Description => new("Setting_autounattend-setup-language_Description");
            public static LocKey Name        => new("Setting_autounattend-setup-language_Name");
            /// <summary>
            /// OptionAsk uses the word "Ask" after "_Option_" instead of a number, and it is the
            /// only option key in this class. The part after "_Option_" is therefore not always a
            /// digit.
            /// </summary>
            public static LocKey OptionAsk   => new("Setting_autounattend-setup-language_Option_Ask");
        }

        public static class AutounattendStageApps
        {
            public static LocKey Description => new("Setting_autounattend-stage-apps_Description");
            public static LocKey Name        => new("Setting_autounattend-stage-apps_Name");
        }

        public static class AutounattendUserFolders
        {
            public static LocKey Description => new("Setting_autounattend-user-folders_Description");
            public static LocKey Name        => new("Setting_autounattend-user-folders_Name");
            /// <summary>
            /// The user-folders setting has four option keys, Option0 to Option3. The classes after
            /// it use ids that extend "autounattend-user-folders-".
            /// </summary>
            public static LocKey Option0     => new("Setting_autounattend-user-folders_Option_0");
            public static LocKey Option1     => new("Setting_autounattend-user-folders_Option_1");
            public static LocKey Option2     => new("Setting_autounattend-user-folders_Option_2");
            public static LocKey Option3     => new("Setting_autounattend-user-folders_Option_3");
        }

        public static class AutounattendUserFoldersBlank
        {
            public static LocKey Description => new("Setting_autounattend-user-folders-blank_Description");
            public static LocKey Name        => new("Setting_autounattend-user-folders-blank_Name");
        }

        public static class AutounattendUserFoldersDriveType
        {
            public static LocKey Description => new("Setting_autounattend-user-folders-drive-type_Description");
            public static LocKey Name        => new("Setting_autounattend-user-folders-drive-type_Name");
            /// <summary>
            /// The drive-type setting has three option keys. Its id is
            /// "autounattend-user-folders-drive-type", and in the class name DriveType gets a
            /// capital for each segment.
            /// </summary>
            public static LocKey Option0     => new("Setting_autounattend-user-folders-drive-type_Option_0");
            public static LocKey Option1     => new("Setting_autounattend-user-folders-drive-type_Option_1");
            public static LocKey Option2     => new("Setting_autounattend-user-folders-drive-type_Option_2");
        }

        public static class AutounattendUserFoldersFolder
        {
            public static LocKey Description => new("Setting_autounattend-user-folders-folder_Description");
            /// <summary>
            /// The folder, label-typed and min-size classes under user-folders each carry an Error
            /// key.
            /// </summary>
            public static LocKey Error       => new("Setting_autounattend-user-folders-folder_Error");
            public static LocKey Name        => new("Setting_autounattend-user-folders-folder_Name");
        }

        public static class AutounattendUserFoldersLabel
        {
            public static LocKey Description => new("Setting_autounattend-user-folders-label_Description");
            public static LocKey Name        => new("Setting_autounattend-user-folders-label_Name");
            /// <summary>
            /// OptionNone uses the word "None" after "_Option_", like OptionAsk above, so it
            /// produces "Setting_autounattend-user-folders-label_Option_None".
            /// </summary>
            public static LocKey OptionNone  => new("Setting_autounattend-user-folders-label_Option_None");
        }

        public static class AutounattendUserFoldersLabelTyped
        {
            public static LocKey Description => new("Setting_autounattend-user-folders-label-typed_Description");
            /// <summary>
            /// The label-typed class has its own id with an Error key, separate from the label
            /// class above, even though its id begins with the same text.
            /// </summary>
            public static LocKey Error       => new("Setting_autounattend-user-folders-label-typed_Error");
            public static LocKey Name        => new("Setting_autounattend-user-folders-label-typed_Name");
        }

        public static class AutounattendUserFoldersLetter
        {
            public static LocKey Description => new("Setting_autounattend-user-folders-letter_Description");
            public static LocKey Name        => new("Setting_autounattend-user-folders-letter_Name");
            /// <summary>
            /// The letter setting has 23 option keys, Option0 to Option22, in string-sort order.
            /// Option2 is followed by Option20, Option21 and Option22 before Option3 appears.
            /// Option21, for example, produces
            /// "Setting_autounattend-user-folders-letter_Option_21".
            /// </summary>
            public static LocKey Option0     => new("Setting_autounattend-user-folders-letter_Option_0");
            public static LocKey Option1     => new("Setting_autounattend-user-folders-letter_Option_1");
            public static LocKey Option10    => new("Setting_autounattend-user-folders-letter_Option_10");
            public static LocKey Option11    => new("Setting_autounattend-user-folders-letter_Option_11");
            public static LocKey Option12    => new("Setting_autounattend-user-folders-letter_Option_12");
            public static LocKey Option13    => new("Setting_autounattend-user-folders-letter_Option_13");
            public static LocKey Option14    => new("Setting_autounattend-user-folders-letter_Option_14");
            public static LocKey Option15    => new("Setting_autounattend-user-folders-letter_Option_15");
            public static LocKey Option16    => new("Setting_autounattend-user-folders-letter_Option_16");
            public static LocKey Option17    => new("Setting_autounattend-user-folders-letter_Option_17");
            public static LocKey Option18    => new("Setting_autounattend-user-folders-letter_Option_18");
            public static LocKey Option19    => new("Setting_autounattend-user-folders-letter_Option_19");
            public static LocKey Option2     => new("Setting_autounattend-user-folders-letter_Option_2");
            public static LocKey Option20    => new("Setting_autounattend-user-folders-letter_Option_20");
            public static LocKey Option21    => new("Setting_autounattend-user-folders-letter_Option_21");
            public static LocKey Option22    => new("Setting_autounattend-user-folders-letter_Option_22");
            public static LocKey Option3     => new("Setting_autounattend-user-folders-letter_Option_3");
            public static LocKey Option4     => new("Setting_autounattend-user-folders-letter_Option_4");
            public static LocKey Option5     => new("Setting_autounattend-user-folders-letter_Option_5");
            public static LocKey Option6     => new("Setting_autounattend-user-folders-letter_Option_6");
            public static LocKey Option7     => new("Setting_autounattend-user-folders-letter_Option_7");
            public static LocKey Option8     => new("Setting_autounattend-user-folders-letter_Option_8");
            public static LocKey Option9     => new("Setting_autounattend-user-folders-letter_Option_9");
        }

        public static class AutounattendUserFoldersMinSize
        {
            public static LocKey Description => new("Setting_autounattend-user-folders-min-size_Description");
            /// <summary>
            /// The min-size class closes the Setting group. Like the other user-folders classes
            /// with an Error key, it lists Description, Error, Name in alphabetical order.
            /// </summary>
            public static LocKey Error       => new("Setting_autounattend-user-folders-min-size_Error");
            public static LocKey Name        => new("Setting_autounattend-user-folders-min-size_Name");
        }
    }

    /// <summary>
    /// WindowsApps is nested directly in LocKey, not under Setting, and its literals begin with
    /// "WindowsApps_" instead of "Setting_". Underscores separate segments in the literal and are
    /// dropped from the property name, so "WindowsApps_NoSelection_Install" becomes
    /// NoSelectionInstall.
    /// </summary>
    public static class WindowsApps
    {
        public static LocKey EnableHandedOff  => new("WindowsApps_EnableHandedOff");
        public static LocKey InstallFailed    => new("WindowsApps_InstallFailed");
        /// <summary>
        /// The three NoSelection keys share the "WindowsApps_NoSelection_" prefix and differ in
        /// their last segment: Install, Remove and Title.
        /// </summary>
        public static LocKey NoSelectionInstall => new("WindowsApps_NoSelection_Install");
        public static LocKey NoSelectionRemove  => new("WindowsApps_NoSelection_Remove");
        public static LocKey NoSelectionTitle   => new("WindowsApps_NoSelection_Title");
        public static LocKey RemovalDeferred    => new("WindowsApps_RemovalDeferred");
        /// <summary>
        /// The three Section keys share the prefix "WindowsApps_Section_" and end in Apps,
        /// Capabilities and OptionalFeatures. The property names concatenate the segments the same
        /// way.
        /// </summary>
        public static LocKey SectionApps        => new("WindowsApps_Section_Apps");
        public static LocKey SectionCapabilities => new("WindowsApps_Section_Capabilities");
        public static LocKey SectionOptionalFeatures => new("WindowsApps_Section_OptionalFeatures");
    }

    public static partial class WIMUtil
    {
        /// <summary>
        /// Status keys in WIMUtil share the prefix "WIMUtil_Status_". Each property name is the
        /// literal with "WIMUtil_" and the underscores removed, so StatusIsoExtractionCancelled
        /// produces "WIMUtil_Status_IsoExtractionCancelled". Members are sorted alphabetically by
        /// property name.
        /// </summary>
        public static LocKey StatusIsoExtractionCancelled => new("WIMUtil_Status_IsoExtractionCancelled");
        public static LocKey StatusIsoExtractionFailed    => new("WIMUtil_Status_IsoExtractionFailed");
        public static LocKey StatusIsoExtractionSuccess   => new("WIMUtil_Status_IsoExtractionSuccess");
        public static LocKey StatusIsoSelected            => new("WIMUtil_Status_IsoSelected");
        public static LocKey StatusNoChangesAdded         => new("WIMUtil_Status_NoChangesAdded");
        public static LocKey StatusNoIsoSelected          => new("WIMUtil_Status_NoIsoSelected");
        public static LocKey StatusNoXmlAdded             => new("WIMUtil_Status_NoXmlAdded");
        public static LocKey StatusReadyToCreateIso       => new("WIMUtil_Status_ReadyToCreateIso");
        public static LocKey StatusReadyToWriteUsb        => new("WIMUtil_Status_ReadyToWriteUsb");
        public static LocKey StatusServicing              => new("WIMUtil_Status_Servicing");
        public static LocKey StatusStagingApps            => new("WIMUtil_Status_StagingApps");
        public static LocKey StatusUpdateAdded            => new("WIMUtil_Status_UpdateAdded");
        /// <summary>
        /// The extra spaces before the arrow change nothing. This property maps to
        /// "WIMUtil_Status_UpdateReadyForImage" by the same rule as its neighbours.
        /// </summary>
        public static LocKey StatusUpdateReadyForImage          => new("WIMUtil_Status_UpdateReadyForImage");
        public static LocKey StatusWritingUsb             => new("WIMUtil_Status_WritingUsb");
        public static LocKey StatusXmlInvalid             => new("WIMUtil_Status_XmlInvalid");
        public static LocKey StatusXmlOnMedia             => new("WIMUtil_Status_XmlOnMedia");
        public static LocKey StatusXmlSelectSuccess       => new("WIMUtil_Status_XmlSelectSuccess");
        public static LocKey StatusXmlValidating          => new("WIMUtil_Status_XmlValidating");
        /// <summary>
        /// Step1Title to Step4Title produce "WIMUtil_Step1_Title" to "WIMUtil_Step4_Title", with
        /// the step number kept in the middle segment. Step3 also has three AnswerFile keys under
        /// "WIMUtil_Step3_AnswerFile_".
        /// </summary>
        public static LocKey Step1Title                   => new("WIMUtil_Step1_Title");
        public static LocKey Step2Title                   => new("WIMUtil_Step2_Title");
        public static LocKey Step3AnswerFileDescription   => new("WIMUtil_Step3_AnswerFile_Description");
        public static LocKey Step3AnswerFileOwnFile       => new("WIMUtil_Step3_AnswerFile_OwnFile");
        public static LocKey Step3AnswerFileTitle         => new("WIMUtil_Step3_AnswerFile_Title");
        public static LocKey Step3Title                   => new("WIMUtil_Step3_Title");
        public static LocKey Step4Title                   => new("WIMUtil_Step4_Title");
        /// <summary>
        /// StepHeader has no step number: it produces "WIMUtil_Step_Header", so it is not part of
        /// the numbered Step keys.
        /// </summary>
        public static LocKey StepHeader                   => new("WIMUtil_Step_Header");
        public static LocKey Subtitle                     => new("WIMUtil_Subtitle");
        /// <summary>
        /// The two Tag keys share the prefix "WIMUtil_Tag_" and end in DuringSetup and InImage.
        /// </summary>
        public static LocKey TagDuringSetup               => new("WIMUtil_Tag_DuringSetup");
        public static LocKey TagInImage                   => new("WIMUtil_Tag_InImage");
        public static LocKey Title                        => new("WIMUtil_Title");
        /// <summary>
        /// The Tooltip keys share "WIMUtil_Tooltip_". In the two download tooltips the version
        /// number sits at the end of the last segment, giving "DownloadWindows10" and
        /// "DownloadWindows11".
        /// </summary>
        public static LocKey TooltipDownloadWindows10    => new("WIMUtil_Tooltip_DownloadWindows10");
        public static LocKey TooltipDownloadWindows11    => new("WIMUtil_Tooltip_DownloadWindows11");
        public static LocKey TooltipSchneegans           => new("WIMUtil_Tooltip_Schneegans");
        /// <summary>
        /// UpdateAdd produces "WIMUtil_Update_Add", which differs from the Status keys about
        /// updates, such as StatusUpdateAdded. Check the exact literal before reusing a key.
        /// </summary>
        public static LocKey UpdateAdd                    => new("WIMUtil_Update_Add");
        /// <summary>
        /// WarningLowWorkingSpace is the only key in this class under the "WIMUtil_Warning_"
        /// prefix.
        /// </summary>
        public static LocKey WarningLowWorkingSpace       => new("WIMUtil_Warning_LowWorkingSpace");
    }

    public static class WinGet
    {
        /// <summary>
        /// WinGet has a single key. Its literal "WinGet_TerminatedCancelled" has no underscore
        /// inside the last segment, so the property name simply repeats that segment.
        /// </summary>
        public static LocKey TerminatedCancelled => new("WinGet_TerminatedCancelled");
    }

    public static class Zoom
    {
        /// <summary>
        /// Zoom has one key, and its literal "Zoom_Indicator_Format" follows the area-and-segments
        /// form. The property name joins the last two segments into IndicatorFormat.
        /// </summary>
        public static LocKey IndicatorFormat => new("Zoom_Indicator_Format");
    }
}
