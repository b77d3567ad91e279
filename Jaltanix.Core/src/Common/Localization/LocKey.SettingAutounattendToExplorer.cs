/*
 * Gives each configurable setting a nested static class whose properties return LocKey values
 * built from fixed strings. Each string follows the pattern "Setting_" + the setting's kebab-case
 * id + "_" + a part name such as Name, Description or Option_N. A caller writes
 * LocKey.Setting.ExplorerAutoplay.Name instead of a raw string. The properties are
 * expression-bodied, so every read constructs a new LocKey value and nothing is cached between
 * reads. The compiler checks only the class and property names, so a mistyped string literal
 * inside a property still builds without error.
 */
namespace Jaltanix.Core.Features.Common.Localization;

/// <summary>
/// Type-safe, compile-checked localization key struct.
/// </summary>
public readonly partial struct LocKey : IEquatable<LocKey>
{
    /// <summary>
    /// Setting item keys.
    /// </summary>
    public static partial class Setting
    {
        /// <summary>
        /// The class name is the Pascal-case form of the kebab id in its strings. For example,
        /// "autounattend-user-script-system" splits at hyphens into autounattend, user, script and
        /// system, and each word is capitalised to give AutounattendUserScriptSystem. Keeping this
        /// correspondence when adding a setting lets a maintainer go from a key string to its class
        /// and back without searching.
        /// </summary>
        public static class AutounattendUserScriptSystem
        {
            /// <summary>
            /// A Description and Name pair appears in every class in this group except
            /// CrossGroupWarning and Disabled. Both strings in a pair share the same prefix up to
            /// the id and differ only in the final segment after the last underscore.
            /// </summary>
            public static LocKey Description => new("Setting_autounattend-user-script-system_Description");
            public static LocKey Name => new("Setting_autounattend-user-script-system_Name");
        }

        /// <summary>
        /// This class differs from the one above only in the last id word, "user" against "system".
        /// The two pairs are nearly identical, so swapping them while copying would still compile
        /// and would go unnoticed until the wrong text appears.
        /// </summary>
        public static class AutounattendUserScriptUser
        {
            public static LocKey Description => new("Setting_autounattend-user-script-user_Description");
            public static LocKey Name => new("Setting_autounattend-user-script-user_Name");
        }

        /// <summary>
        /// "combo-box-animation" shows that each capital letter in the class name starts a new
        /// hyphenated word: Combo, Box and Animation become three segments, not "combobox".
        /// </summary>
        public static class ComboBoxAnimation
        {
            public static LocKey Description => new("Setting_combo-box-animation_Description");
            public static LocKey Name => new("Setting_combo-box-animation_Name");
        }

        /// <summary>
        /// Every ContextMenu class keeps the "context-menu-" prefix in its strings. For example,
        /// ContextMenuAskCopilot is traced by lower-casing each Pascal-case word and joining them
        /// with hyphens, which gives "Setting_context-menu-ask-copilot_Name".
        /// </summary>
        public static class ContextMenuAskCopilot
        {
            public static LocKey Description => new("Setting_context-menu-ask-copilot_Description");
            public static LocKey Name => new("Setting_context-menu-ask-copilot_Name");
        }

        public static class ContextMenuBatteryReport
        {
            /// <summary>
            /// "battery-report" keeps the same Description-then-Name order as the other classes.
            /// The order of the properties has no effect on the strings.
            /// </summary>
            public static LocKey Description => new("Setting_context-menu-battery-report_Description");
            public static LocKey Name => new("Setting_context-menu-battery-report_Name");
        }

        /// <summary>
        /// Chkdsk has no inner capital, so it stays one lowercase segment, "chkdsk", with no hyphen
        /// inside it. Dism and Sfc further down follow the same rule.
        /// </summary>
        public static class ContextMenuChkdsk
        {
            public static LocKey Description => new("Setting_context-menu-chkdsk_Description");
            public static LocKey Name => new("Setting_context-menu-chkdsk_Name");
        }

        public static class ContextMenuClassic
        {
            public static LocKey Description => new("Setting_context-menu-classic_Description");
            public static LocKey Name => new("Setting_context-menu-classic_Name");
        }

        /// <summary>
        /// "compress-to" ends in a short word segment. The class name keeps it as To, so the id has
        /// two segments, not one.
        /// </summary>
        public static class ContextMenuCompressTo
        {
            public static LocKey Description => new("Setting_context-menu-compress-to_Description");
            public static LocKey Name => new("Setting_context-menu-compress-to_Name");
        }

        public static class ContextMenuDiskCleanup
        {
            public static LocKey Description => new("Setting_context-menu-disk-cleanup_Description");
            public static LocKey Name => new("Setting_context-menu-disk-cleanup_Name");
        }

        /// <summary>
        /// Here, too, a single capitalised word maps to one segment: Dism becomes "dism", giving
        /// "Setting_context-menu-dism_Description".
        /// </summary>
        public static class ContextMenuDism
        {
            public static LocKey Description => new("Setting_context-menu-dism_Description");
            public static LocKey Name => new("Setting_context-menu-dism_Name");
        }

        /// <summary>
        /// EndFrozenApps becomes three segments, "end-frozen-apps". Every word of the class name
        /// after ContextMenu appears in order in the id.
        /// </summary>
        public static class ContextMenuEndFrozenApps
        {
            public static LocKey Description => new("Setting_context-menu-end-frozen-apps_Description");
            public static LocKey Name => new("Setting_context-menu-end-frozen-apps_Name");
        }

        public static class ContextMenuFirewall
        {
            public static LocKey Description => new("Setting_context-menu-firewall_Description");
            public static LocKey Name => new("Setting_context-menu-firewall_Name");
        }

        /// <summary>
        /// "icon-cache" in this key is separate from ExplorerCustomizationIconCacheSize further
        /// down. The two strings share words but have different prefixes, so neither key can
        /// resolve to the other.
        /// </summary>
        public static class ContextMenuIconCache
        {
            public static LocKey Description => new("Setting_context-menu-icon-cache_Description");
            public static LocKey Name => new("Setting_context-menu-icon-cache_Name");
        }

        public static class ContextMenuMemoryDiagnostic
        {
            public static LocKey Description => new("Setting_context-menu-memory-diagnostic_Description");
            public static LocKey Name => new("Setting_context-menu-memory-diagnostic_Name");
        }

        public static class ContextMenuNetwork
        {
            public static LocKey Description => new("Setting_context-menu-network_Description");
            public static LocKey Name => new("Setting_context-menu-network_Name");
        }

        public static class ContextMenuOptimizeDrives
        {
            public static LocKey Description => new("Setting_context-menu-optimize-drives_Description");
            public static LocKey Name => new("Setting_context-menu-optimize-drives_Name");
        }

        /// <summary>
        /// A digit stays attached to the letters before it: Ps1 becomes "ps1", not "ps-1". That
        /// gives "context-menu-ps1-edit-run" as the id.
        /// </summary>
        public static class ContextMenuPs1EditRun
        {
            public static LocKey Description => new("Setting_context-menu-ps1-edit-run_Description");
            public static LocKey Name => new("Setting_context-menu-ps1-edit-run_Name");
        }

        public static class ContextMenuReliabilityMonitor
        {
            public static LocKey Description => new("Setting_context-menu-reliability-monitor_Description");
            public static LocKey Name => new("Setting_context-menu-reliability-monitor_Name");
        }

        /// <summary>
        /// RepairMenu and RepairWindows sit next to each other because the classes are kept in
        /// ordinal alphabetical order of class name. "Menu" sorts before "Windows", and
        /// ContextMenuRestartExplorer sorts before ContextMenuRestartInto in the same way.
        /// </summary>
        public static class ContextMenuRepairMenu
        {
            public static LocKey Description => new("Setting_context-menu-repair-menu_Description");
            public static LocKey Name => new("Setting_context-menu-repair-menu_Name");
        }

        public static class ContextMenuRepairWindows
        {
            public static LocKey Description => new("Setting_context-menu-repair-windows_Description");
            public static LocKey Name => new("Setting_context-menu-repair-windows_Name");
        }

        public static class ContextMenuRestartExplorer
        {
            public static LocKey Description => new("Setting_context-menu-restart-explorer_Description");
            public static LocKey Name => new("Setting_context-menu-restart-explorer_Name");
        }

        public static class ContextMenuRestartInto
        {
            public static LocKey Description => new("Setting_context-menu-restart-into_Description");
            public static LocKey Name => new("Setting_context-menu-restart-into_Name");
        }

        public static class ContextMenuRestorePoint
        {
            public static LocKey Description => new("Setting_context-menu-restore-point_Description");
            public static LocKey Name => new("Setting_context-menu-restore-point_Name");
        }

        /// <summary>
        /// Sfc follows the same single-segment rule as Chkdsk and Dism, so its id is
        /// "context-menu-sfc".
        /// </summary>
        public static class ContextMenuSfc
        {
            public static LocKey Description => new("Setting_context-menu-sfc_Description");
            public static LocKey Name => new("Setting_context-menu-sfc_Name");
        }

        public static class ContextMenuStoreReset
        {
            public static LocKey Description => new("Setting_context-menu-store-reset_Description");
            public static LocKey Name => new("Setting_context-menu-store-reset_Name");
        }

        /// <summary>
        /// "take-ownership" keeps the pattern. Both properties would change together if the id were
        /// renamed, because the id appears in each literal separately and not in a shared constant.
        /// </summary>
        public static class ContextMenuTakeOwnership
        {
            public static LocKey Description => new("Setting_context-menu-take-ownership_Description");
            public static LocKey Name => new("Setting_context-menu-take-ownership_Name");
        }

        /// <summary>
        /// ToggleExtensions sorts before TroubleshootingMenu because "To" precedes "Tr" in ordinal
        /// comparison. A new class should be inserted where that comparison places it.
        /// </summary>
        public static class ContextMenuToggleExtensions
        {
            public static LocKey Description => new("Setting_context-menu-toggle-extensions_Description");
            public static LocKey Name => new("Setting_context-menu-toggle-extensions_Name");
        }

        public static class ContextMenuTroubleshootingMenu
        {
            public static LocKey Description => new("Setting_context-menu-troubleshooting-menu_Description");
            public static LocKey Name => new("Setting_context-menu-troubleshooting-menu_Name");
        }

        /// <summary>
        /// WindowsTerminal is last in the ContextMenu run. Its id is
        /// "context-menu-windows-terminal".
        /// </summary>
        public static class ContextMenuWindowsTerminal
        {
            public static LocKey Description => new("Setting_context-menu-windows-terminal_Description");
            public static LocKey Name => new("Setting_context-menu-windows-terminal_Name");
        }

        /// <summary>
        /// The three CriticalBattery classes share the "critical-battery-" prefix and differ only
        /// in the last segment: action, level and notification.
        /// </summary>
        public static class CriticalBatteryAction
        {
            public static LocKey Description => new("Setting_critical-battery-action_Description");
            public static LocKey Name => new("Setting_critical-battery-action_Name");
        }

        public static class CriticalBatteryLevel
        {
            public static LocKey Description => new("Setting_critical-battery-level_Description");
            public static LocKey Name => new("Setting_critical-battery-level_Name");
        }

        public static class CriticalBatteryNotification
        {
            public static LocKey Description => new("Setting_critical-battery-notification_Description");
            public static LocKey Name => new("Setting_critical-battery-notification_Name");
        }

        /// <summary>
        /// This class breaks the kebab rule. Its string keeps the Pascal-case "CrossGroupWarning"
        /// as the id, and its only part is Header, which gives "Setting_CrossGroupWarning_Header".
        /// It sorts after the CriticalBattery classes because "Cro" follows "Cri".
        /// </summary>
        public static class CrossGroupWarning
        {
            public static LocKey Header => new("Setting_CrossGroupWarning_Header");
        }

        /// <summary>
        /// DesktopSlideshow keeps "slideshow" as one segment because Slideshow has no inner
        /// capital.
        /// </summary>
        public static class DesktopSlideshow
        {
            public static LocKey Description => new("Setting_desktop-slideshow_Description");
            public static LocKey Name => new("Setting_desktop-slideshow_Name");
        }

        /// <summary>
        /// The Devices classes share the "devices-" prefix. DefaultPrinterManagement becomes
        /// "default-printer-management".
        /// </summary>
        public static class DevicesDefaultPrinterManagement
        {
            public static LocKey Description => new("Setting_devices-default-printer-management_Description");
            public static LocKey Name => new("Setting_devices-default-printer-management_Name");
        }

        public static class DevicesDynamicLightingAmbient
        {
            public static LocKey Description => new("Setting_devices-dynamic-lighting-ambient_Description");
            public static LocKey Name => new("Setting_devices-dynamic-lighting-ambient_Name");
        }

        /// <summary>
        /// ForegroundApp adds two segments after "dynamic-lighting", giving
        /// "devices-dynamic-lighting-foreground-app". This is the longest id in the Devices group.
        /// </summary>
        public static class DevicesDynamicLightingForegroundApp
        {
            public static LocKey Description => new("Setting_devices-dynamic-lighting-foreground-app_Description");
            public static LocKey Name => new("Setting_devices-dynamic-lighting-foreground-app_Name");
        }

        /// <summary>
        /// Besides Name and Description, this class exposes three option keys, numbered 0 through
        /// 2, one per selectable choice.
        /// </summary>
        public static class DevicesNearbySharing
        {
            public static LocKey Description => new("Setting_devices-nearby-sharing_Description");
            public static LocKey Name => new("Setting_devices-nearby-sharing_Name");
            /// <summary>
            /// Property Option0 maps to the suffix "_Option_0", with an underscore before the index
            /// that the property name lacks. The index exists only inside the string, so a caller
            /// holding an integer must choose the property itself. For example, index 2 selects
            /// Option2 and "Setting_devices-nearby-sharing_Option_2".
            /// </summary>
            public static LocKey Option0 => new("Setting_devices-nearby-sharing_Option_0");
            public static LocKey Option1 => new("Setting_devices-nearby-sharing_Option_1");
            public static LocKey Option2 => new("Setting_devices-nearby-sharing_Option_2");
        }

        /// <summary>
        /// NumlockAtStartup becomes "numlock-at-startup". Numlock stays one segment because it has
        /// no inner capital.
        /// </summary>
        public static class DevicesNumlockAtStartup
        {
            public static LocKey Description => new("Setting_devices-numlock-at-startup_Description");
            public static LocKey Name => new("Setting_devices-numlock-at-startup_Name");
        }

        /// <summary>
        /// Like CrossGroupWarning, these strings keep a Pascal-case id, "Disabled", and use the
        /// part names Change and TurnOn instead of Name and Description. Disabled sorts after the
        /// Devices classes because "Di" follows "De".
        /// </summary>
        public static class Disabled
        {
            public static LocKey Change => new("Setting_Disabled_Change");
            public static LocKey TurnOn => new("Setting_Disabled_TurnOn");
        }

        /// <summary>
        /// DragFullWindows and DropShadows are ordered by their second letter, "ra" before "ro".
        /// </summary>
        public static class DragFullWindows
        {
            public static LocKey Description => new("Setting_drag-full-windows_Description");
            public static LocKey Name => new("Setting_drag-full-windows_Name");
        }

        public static class DropShadows
        {
            public static LocKey Description => new("Setting_drop-shadows_Description");
            public static LocKey Name => new("Setting_drop-shadows_Name");
        }

        /// <summary>
        /// "enable-peek" is two segments, so the whole key is "Setting_enable-peek_Name".
        /// </summary>
        public static class EnablePeek
        {
            public static LocKey Description => new("Setting_enable-peek_Description");
            public static LocKey Name => new("Setting_enable-peek_Name");
        }

        /// <summary>
        /// The three EnergySaver classes share the "energy-saver-" prefix, and each keeps only the
        /// Name and Description parts.
        /// </summary>
        public static class EnergySaverBatteryLevel
        {
            public static LocKey Description => new("Setting_energy-saver-battery-level_Description");
            public static LocKey Name => new("Setting_energy-saver-battery-level_Name");
        }

        public static class EnergySaverBrightness
        {
            public static LocKey Description => new("Setting_energy-saver-brightness_Description");
            public static LocKey Name => new("Setting_energy-saver-brightness_Name");
        }

        public static class EnergySaverPolicy
        {
            public static LocKey Description => new("Setting_energy-saver-policy_Description");
            public static LocKey Name => new("Setting_energy-saver-policy_Name");
        }

        /// <summary>
        /// The Explorer classes begin here. The four without "Customization" (AltTab,
        /// AlwaysShowScrollbars, Autoplay and ClipboardHistory) come before the
        /// ExplorerCustomization run in ordinal order. AltTabAllDesktops becomes
        /// "alt-tab-all-desktops".
        /// </summary>
        public static class ExplorerAltTabAllDesktops
        {
            public static LocKey Description => new("Setting_explorer-alt-tab-all-desktops_Description");
            public static LocKey Name => new("Setting_explorer-alt-tab-all-desktops_Name");
        }

        /// <summary>
        /// Scrollbars is one capitalised word, so it stays as "scrollbars" and is not split into
        /// "scroll-bars".
        /// </summary>
        public static class ExplorerAlwaysShowScrollbars
        {
            public static LocKey Description => new("Setting_explorer-always-show-scrollbars_Description");
            public static LocKey Name => new("Setting_explorer-always-show-scrollbars_Name");
        }

        public static class ExplorerAutoplay
        {
            public static LocKey Description => new("Setting_explorer-autoplay_Description");
            public static LocKey Name => new("Setting_explorer-autoplay_Name");
        }

        public static class ExplorerClipboardHistory
        {
            public static LocKey Description => new("Setting_explorer-clipboard-history_Description");
            public static LocKey Name => new("Setting_explorer-clipboard-history_Name");
        }

        /// <summary>
        /// "3d" forms its own segment before "objects", with the d kept lowercase after the digit.
        /// In ordinal order '3' sorts before any capital letter, so this class comes first in the
        /// ExplorerCustomization run, ahead of BrowseFolders.
        /// </summary>
        public static class ExplorerCustomization3dObjects
        {
            public static LocKey Description => new("Setting_explorer-customization-3d-objects_Description");
            public static LocKey Name => new("Setting_explorer-customization-3d-objects_Name");
        }

        /// <summary>
        /// This class has two option keys, Option0 and Option1. It is the smallest option set in
        /// this group.
        /// </summary>
        public static class ExplorerCustomizationBrowseFolders
        {
            public static LocKey Description => new("Setting_explorer-customization-browse-folders_Description");
            public static LocKey Name => new("Setting_explorer-customization-browse-folders_Name");
            public static LocKey Option0 => new("Setting_explorer-customization-browse-folders_Option_0");
            public static LocKey Option1 => new("Setting_explorer-customization-browse-folders_Option_1");
        }

        public static class ExplorerCustomizationCheckboxSelect
        {
            public static LocKey Description => new("Setting_explorer-customization-checkbox-select_Description");
            public static LocKey Name => new("Setting_explorer-customization-checkbox-select_Name");
        }

        /// <summary>
        /// This class has three option keys, 0 through 2. The pattern is the same as
        /// nearby-sharing: the caller picks the property, and the index appears only inside the
        /// string.
        /// </summary>
        public static class ExplorerCustomizationClickItems
        {
            public static LocKey Description => new("Setting_explorer-customization-click-items_Description");
            public static LocKey Name => new("Setting_explorer-customization-click-items_Name");
            public static LocKey Option0 => new("Setting_explorer-customization-click-items_Option_0");
            public static LocKey Option1 => new("Setting_explorer-customization-click-items_Option_1");
            public static LocKey Option2 => new("Setting_explorer-customization-click-items_Option_2");
        }

        public static class ExplorerCustomizationCompressedColor
        {
            public static LocKey Description => new("Setting_explorer-customization-compressed-color_Description");
            public static LocKey Name => new("Setting_explorer-customization-compressed-color_Name");
        }

        /// <summary>
        /// The five DesktopIcon classes share "explorer-customization-desktop-icon-" and differ
        /// only in the final words. ThisPc becomes "this-pc" and UsersFiles becomes "users-files".
        /// </summary>
        public static class ExplorerCustomizationDesktopIconControlPanel
        {
            public static LocKey Description => new("Setting_explorer-customization-desktop-icon-control-panel_Description");
            public static LocKey Name => new("Setting_explorer-customization-desktop-icon-control-panel_Name");
        }

        public static class ExplorerCustomizationDesktopIconNetwork
        {
            public static LocKey Description => new("Setting_explorer-customization-desktop-icon-network_Description");
            public static LocKey Name => new("Setting_explorer-customization-desktop-icon-network_Name");
        }

        public static class ExplorerCustomizationDesktopIconRecycleBin
        {
            public static LocKey Description => new("Setting_explorer-customization-desktop-icon-recycle-bin_Description");
            public static LocKey Name => new("Setting_explorer-customization-desktop-icon-recycle-bin_Name");
        }

        public static class ExplorerCustomizationDesktopIconThisPc
        {
            public static LocKey Description => new("Setting_explorer-customization-desktop-icon-this-pc_Description");
            public static LocKey Name => new("Setting_explorer-customization-desktop-icon-this-pc_Name");
        }

        public static class ExplorerCustomizationDesktopIconUsersFiles
        {
            public static LocKey Description => new("Setting_explorer-customization-desktop-icon-users-files_Description");
            public static LocKey Name => new("Setting_explorer-customization-desktop-icon-users-files_Name");
        }

        /// <summary>
        /// This id has the most segments in the group:
        /// "explorer-customization-disable-sync-provider-notifications". Its Name key appends
        /// "_Name" to it like any other.
        /// </summary>
        public static class ExplorerCustomizationDisableSyncProviderNotifications
        {
            public static LocKey Description => new("Setting_explorer-customization-disable-sync-provider-notifications_Description");
            public static LocKey Name => new("Setting_explorer-customization-disable-sync-provider-notifications_Name");
        }

        public static class ExplorerCustomizationDuplicateRemovableDrives
        {
            public static LocKey Description => new("Setting_explorer-customization-duplicate-removable-drives_Description");
            public static LocKey Name => new("Setting_explorer-customization-duplicate-removable-drives_Name");
        }

        public static class ExplorerCustomizationFolderTips
        {
            public static LocKey Description => new("Setting_explorer-customization-folder-tips_Description");
            public static LocKey Name => new("Setting_explorer-customization-folder-tips_Name");
        }

        /// <summary>
        /// Folder view is the only class here with confirmation keys, ConfirmTitle and
        /// ConfirmMessage, alongside its Name, Description and options.
        /// </summary>
        public static class ExplorerCustomizationFolderView
        {
            /// <summary>
            /// ConfirmMessage and ConfirmTitle keep Pascal case in their suffix, like Name and
            /// Description. Only the option suffix inserts an extra underscore before its number.
            /// </summary>
            public static LocKey ConfirmMessage => new("Setting_explorer-customization-folder-view_ConfirmMessage");
            public static LocKey ConfirmTitle => new("Setting_explorer-customization-folder-view_ConfirmTitle");
            public static LocKey Description => new("Setting_explorer-customization-folder-view_Description");
            public static LocKey Name => new("Setting_explorer-customization-folder-view_Name");
            /// <summary>
            /// The option keys run without gaps from Option0 to Option8, nine values in all. Index
            /// n is traced as Option{n} and then as "_Option_{n}".
            /// </summary>
            public static LocKey Option0 => new("Setting_explorer-customization-folder-view_Option_0");
            public static LocKey Option1 => new("Setting_explorer-customization-folder-view_Option_1");
            public static LocKey Option2 => new("Setting_explorer-customization-folder-view_Option_2");
            public static LocKey Option3 => new("Setting_explorer-customization-folder-view_Option_3");
            public static LocKey Option4 => new("Setting_explorer-customization-folder-view_Option_4");
            public static LocKey Option5 => new("Setting_explorer-customization-folder-view_Option_5");
            public static LocKey Option6 => new("Setting_explorer-customization-folder-view_Option_6");
            public static LocKey Option7 => new("Setting_explorer-customization-folder-view_Option_7");
            /// <summary>
            /// Option8 is the highest index provided. A caller asking for a ninth index has no
            /// property to select.
            /// </summary>
            public static LocKey Option8 => new("Setting_explorer-customization-folder-view_Option_8");
        }

        /// <summary>
        /// FullPath becomes "full-path", giving
        /// "Setting_explorer-customization-full-path_Description".
        /// </summary>
        public static class ExplorerCustomizationFullPath
        {
            public static LocKey Description => new("Setting_explorer-customization-full-path_Description");
            public static LocKey Name => new("Setting_explorer-customization-full-path_Name");
        }

        public static class ExplorerCustomizationGallery
        {
            public static LocKey Description => new("Setting_explorer-customization-gallery_Description");
            public static LocKey Name => new("Setting_explorer-customization-gallery_Name");
        }

        /// <summary>
        /// HideEmptyDrives, HideMergeConflicts and HideProtectedFiles sort by the word after
        /// "Hide": Empty, Merge, Protected.
        /// </summary>
        public static class ExplorerCustomizationHideEmptyDrives
        {
            public static LocKey Description => new("Setting_explorer-customization-hide-empty-drives_Description");
            public static LocKey Name => new("Setting_explorer-customization-hide-empty-drives_Name");
        }

        public static class ExplorerCustomizationHideMergeConflicts
        {
            public static LocKey Description => new("Setting_explorer-customization-hide-merge-conflicts_Description");
            public static LocKey Name => new("Setting_explorer-customization-hide-merge-conflicts_Name");
        }

        public static class ExplorerCustomizationHideProtectedFiles
        {
            public static LocKey Description => new("Setting_explorer-customization-hide-protected-files_Description");
            public static LocKey Name => new("Setting_explorer-customization-hide-protected-files_Name");
        }

        public static class ExplorerCustomizationHomeFolder
        {
            public static LocKey Description => new("Setting_explorer-customization-home-folder_Description");
            public static LocKey Name => new("Setting_explorer-customization-home-folder_Name");
        }

        /// <summary>
        /// This class has three option keys, 0 through 2. Its id differs from ContextMenuIconCache
        /// by the "explorer-customization-" prefix and the extra "size" segment.
        /// </summary>
        public static class ExplorerCustomizationIconCacheSize
        {
            public static LocKey Description => new("Setting_explorer-customization-icon-cache-size_Description");
            public static LocKey Name => new("Setting_explorer-customization-icon-cache-size_Name");
            public static LocKey Option0 => new("Setting_explorer-customization-icon-cache-size_Option_0");
            public static LocKey Option1 => new("Setting_explorer-customization-icon-cache-size_Option_1");
            public static LocKey Option2 => new("Setting_explorer-customization-icon-cache-size_Option_2");
        }

        public static class ExplorerCustomizationIconThumbnails
        {
            public static LocKey Description => new("Setting_explorer-customization-icon-thumbnails_Description");
            public static LocKey Name => new("Setting_explorer-customization-icon-thumbnails_Name");
        }

        public static class ExplorerCustomizationItemSpace
        {
            public static LocKey Description => new("Setting_explorer-customization-item-space_Description");
            public static LocKey Name => new("Setting_explorer-customization-item-space_Name");
        }

        /// <summary>
        /// This class has four option keys, Option0 through Option3, with suffixes "_Option_0" to
        /// "_Option_3".
        /// </summary>
        public static class ExplorerCustomizationLaunchTo
        {
            public static LocKey Description => new("Setting_explorer-customization-launch-to_Description");
            public static LocKey Name => new("Setting_explorer-customization-launch-to_Name");
            public static LocKey Option0 => new("Setting_explorer-customization-launch-to_Option_0");
            public static LocKey Option1 => new("Setting_explorer-customization-launch-to_Option_1");
            public static LocKey Option2 => new("Setting_explorer-customization-launch-to_Option_2");
            public static LocKey Option3 => new("Setting_explorer-customization-launch-to_Option_3");
        }

        /// <summary>
        /// LegacyNotepad sorts before the Nav classes because "Le" precedes "Na". Its id is
        /// "legacy-notepad".
        /// </summary>
        public static class ExplorerCustomizationLegacyNotepad
        {
            public static LocKey Description => new("Setting_explorer-customization-legacy-notepad_Description");
            public static LocKey Name => new("Setting_explorer-customization-legacy-notepad_Name");
        }

        public static class ExplorerCustomizationNavExpandCurrent
        {
            public static LocKey Description => new("Setting_explorer-customization-nav-expand-current_Description");
            public static LocKey Name => new("Setting_explorer-customization-nav-expand-current_Name");
        }

        /// <summary>
        /// The six NavSaf classes share the "nav-saf-" prefix and differ only in the final word:
        /// desktop, documents, downloads, music, pictures, videos. They are kept in alphabetical
        /// order of that word.
        /// </summary>
        public static class ExplorerCustomizationNavSafDesktop
        {
            public static LocKey Description => new("Setting_explorer-customization-nav-saf-desktop_Description");
            public static LocKey Name => new("Setting_explorer-customization-nav-saf-desktop_Name");
        }

        public static class ExplorerCustomizationNavSafDocuments
        {
            public static LocKey Description => new("Setting_explorer-customization-nav-saf-documents_Description");
            public static LocKey Name => new("Setting_explorer-customization-nav-saf-documents_Name");
        }

        public static class ExplorerCustomizationNavSafDownloads
        {
            public static LocKey Description => new("Setting_explorer-customization-nav-saf-downloads_Description");
            public static LocKey Name => new("Setting_explorer-customization-nav-saf-downloads_Name");
        }

        public static class ExplorerCustomizationNavSafMusic
        {
            public static LocKey Description => new("Setting_explorer-customization-nav-saf-music_Description");
            public static LocKey Name => new("Setting_explorer-customization-nav-saf-music_Name");
        }

        public static class ExplorerCustomizationNavSafPictures
        {
            public static LocKey Description => new("Setting_explorer-customization-nav-saf-pictures_Description");
            public static LocKey Name => new("Setting_explorer-customization-nav-saf-pictures_Name");
        }

        public static class ExplorerCustomizationNavSafVideos
        {
            public static LocKey Description => new("Setting_explorer-customization-nav-saf-videos_Description");
            public static LocKey Name => new("Setting_explorer-customization-nav-saf-videos_Name");
        }

        /// <summary>
        /// NavShowAllFolders and NavShowLibraries follow the NavSaf classes because "Sh" sorts
        /// after "Sa".
        /// </summary>
        public static class ExplorerCustomizationNavShowAllFolders
        {
            public static LocKey Description => new("Setting_explorer-customization-nav-show-all-folders_Description");
            public static LocKey Name => new("Setting_explorer-customization-nav-show-all-folders_Name");
        }

        public static class ExplorerCustomizationNavShowLibraries
        {
            public static LocKey Description => new("Setting_explorer-customization-nav-show-libraries_Description");
            public static LocKey Name => new("Setting_explorer-customization-nav-show-libraries_Name");
        }

        /// <summary>
        /// Netplwiz has no inner capital, so it becomes the single segment "netplwiz", followed by
        /// "auto-login".
        /// </summary>
        public static class ExplorerCustomizationNetplwizAutoLogin
        {
            public static LocKey Description => new("Setting_explorer-customization-netplwiz-auto-login_Description");
            public static LocKey Name => new("Setting_explorer-customization-netplwiz-auto-login_Name");
        }

        /// <summary>
        /// The two Notepad classes differ only in their last words: "status-bar" and "word-wrap".
        /// </summary>
        public static class ExplorerCustomizationNotepadStatusBar
        {
            public static LocKey Description => new("Setting_explorer-customization-notepad-status-bar_Description");
            public static LocKey Name => new("Setting_explorer-customization-notepad-status-bar_Name");
        }

        public static class ExplorerCustomizationNotepadWordWrap
        {
            public static LocKey Description => new("Setting_explorer-customization-notepad-word-wrap_Description");
            public static LocKey Name => new("Setting_explorer-customization-notepad-word-wrap_Name");
        }

        public static class ExplorerCustomizationPersistBrowsers
        {
            public static LocKey Description => new("Setting_explorer-customization-persist-browsers_Description");
            public static LocKey Name => new("Setting_explorer-customization-persist-browsers_Name");
        }

        /// <summary>
        /// PersistBrowsers, PopupDescriptions, Prelaunch and PreviewHandlers sort by their second
        /// and third letters: "Pe", "Po", then "Prel" before "Prev".
        /// </summary>
        public static class ExplorerCustomizationPopupDescriptions
        {
            public static LocKey Description => new("Setting_explorer-customization-popup-descriptions_Description");
            public static LocKey Name => new("Setting_explorer-customization-popup-descriptions_Name");
        }

        public static class ExplorerCustomizationPrelaunch
        {
            public static LocKey Description => new("Setting_explorer-customization-prelaunch_Description");
            public static LocKey Name => new("Setting_explorer-customization-prelaunch_Name");
        }

        /// <summary>
        /// PreviewHandlers is the last class in this group. Its id is
        /// "explorer-customization-preview-handlers", and its Name and Description keys end with
        /// "_Name" and "_Description".
        /// </summary>
        public static class ExplorerCustomizationPreviewHandlers
        {
            /// <summary>
            /// Each of these literals is an interned string constant, so repeated reads pass the
            /// same string instance to the LocKey constructor while still producing a new struct
            /// value each time.
            /// </summary>
            public static LocKey Description => new("Setting_explorer-customization-preview-handlers_Description");
            public static LocKey Name => new("Setting_explorer-customization-preview-handlers_Name");
        }
    }
}
