namespace Jaltanix.Core.Features.Common.Localization;

/// <summary>
/// A typed localization key. The resource key for a member <c>Foo</c> of a category class is
/// <c>&lt;CategoryClassName&gt;_...</c> (e.g. <c>Profiles.SaveTitle</c> reads from
/// <c>Profiles_Save_Title</c>).
/// </summary>
public readonly partial struct LocKey : IEquatable<LocKey>
{
    /// <summary>Power source status.</summary>
    public static class PowerStatus
    {
        /// <summary>"Plugged in".</summary>
        public static LocKey PluggedIn => new("PowerStatus_PluggedIn");

        /// <summary>"Running on battery".</summary>
        public static LocKey OnBattery => new("PowerStatus_OnBattery");
    }

    /// <summary>Outcome-first banner on the overview tab.</summary>
    public static class Overview
    {
        /// <summary>"What Jaltanix has done" — the banner's small bold label.</summary>
        public static LocKey OutcomeBannerLabel => new("Overview_OutcomeBanner_Label");

        /// <summary>"This PC is" — connective before the plain-language verdict.</summary>
        public static LocKey OutcomeBannerIntro => new("Overview_OutcomeBanner_Intro");

        /// <summary>Tooltip on the banner's navigation link.</summary>
        public static LocKey OutcomeBannerMore => new("Overview_OutcomeBanner_More");
    }

    /// <summary>Application menu.</summary>
    public static partial class Menu
    {
        /// <summary>Check for updates menu item.</summary>
        public static LocKey CheckForUpdates => new("Menu_CheckForUpdates");

        /// <summary>Close the application menu item.</summary>
        public static LocKey CloseJaltanix => new("Menu_CloseJaltanix");

        /// <summary>Support menu item.</summary>
        public static LocKey SupportJaltanix => new("Menu_SupportJaltanix");

        /// <summary>Logs menu item.</summary>
        public static LocKey JaltanixLogs => new("Menu_JaltanixLogs");

        /// <summary>Scripts menu item.</summary>
        public static LocKey JaltanixScripts => new("Menu_JaltanixScripts");
    }

    /// <summary>Mode switcher (Normal &#x7c; Builder &#x7c; Review) in the shell header.</summary>
    public static class Mode
    {
        /// <summary>Label for the mode switcher well.</summary>
        public static LocKey SwitcherLabel => new("Mode_Switcher_Label");

        /// <summary>The Normal segment.</summary>
        public static LocKey Normal => new("Mode_Normal");

        /// <summary>The Normal segment's tooltip.</summary>
        public static LocKey NormalTooltip => new("Mode_Normal_Tooltip");

        /// <summary>The Builder segment.</summary>
        public static LocKey Builder => new("Mode_Builder");

        /// <summary>The Builder segment's tooltip.</summary>
        public static LocKey BuilderTooltip => new("Mode_Builder_Tooltip");

        /// <summary>The Review segment.</summary>
        public static LocKey ConfigReview => new("Mode_ConfigReview");

        /// <summary>The Review segment's tooltip.</summary>
        public static LocKey ConfigReviewTooltip => new("Mode_ConfigReview_Tooltip");

        /// <summary>Confirm message when switching modes.</summary>
        public static LocKey SwitchConfirmation => new("Mode_Switch_Confirmation");

        /// <summary>Confirm title when switching modes.</summary>
        public static LocKey SwitchConfirmationTitle => new("Mode_Switch_Confirmation_Title");
    }

    /// <summary>Navigation entries.</summary>
    public static class Nav
    {
        /// <summary>Autounattend navigation entry.</summary>
        public static LocKey Autounattend => new("Nav_Autounattend");

        /// <summary>Confirm button when switching the autounattend target.</summary>
        public static LocKey AutounattendSwitchTargetConfirm => new("Nav_Autounattend_SwitchTarget_Confirm");

        /// <summary>Message when switching the autounattend target.</summary>
        public static LocKey AutounattendSwitchTargetMessage => new("Nav_Autounattend_SwitchTarget_Message");

        /// <summary>Title when switching the autounattend target.</summary>
        public static LocKey AutounattendSwitchTargetTitle => new("Nav_Autounattend_SwitchTarget_Title");

        /// <summary>Customize navigation entry.</summary>
        public static LocKey Customize => new("Nav_Customize");

        /// <summary>More navigation entry.</summary>
        public static LocKey More => new("Nav_More");

        /// <summary>Optimize navigation entry.</summary>
        public static LocKey Optimize => new("Nav_Optimize");

        /// <summary>Settings navigation entry.</summary>
        public static LocKey Settings => new("Nav_Settings");

        /// <summary>Software and apps navigation entry.</summary>
        public static LocKey SoftwareAndApps => new("Nav_SoftwareAndApps");

        /// <summary>WIM utility navigation entry.</summary>
        public static LocKey WimUtil => new("Nav_WimUtil");

        /// <summary>Message when switching the WIM utility target.</summary>
        public static LocKey WimUtilSwitchTargetMessage => new("Nav_WimUtil_SwitchTarget_Message");
    }

    /// <summary>Review mode header.</summary>
    public static partial class Review
    {
        /// <summary>Subtitle next to the title.</summary>
        public static LocKey ModeDescription => new("Review_Mode_Description");

        /// <summary>Apply button.</summary>
        public static LocKey ModeApplyButton => new("Review_Mode_Apply_Button");

        /// <summary>Apply button's tooltip when blocked.</summary>
        public static LocKey ModeApplyBlockedTooltip => new("Review_Mode_Apply_Blocked_Tooltip");

        /// <summary>Confirmation title when leaving Review.</summary>
        public static LocKey ModeCancelConfirmationTitle => new("Review_Mode_Cancel_Confirmation_Title");

        /// <summary>Confirmation text when leaving Review.</summary>
        public static LocKey ModeCancelConfirmation => new("Review_Mode_Cancel_Confirmation");

        /// <summary>Diff toggle button in Review mode header.</summary>
        public static LocKey ModeDiffToggle => new("Review_Mode_Diff_Toggle");

        /// <summary>Label for install actions.</summary>
        public static LocKey ModeActionInstall => new("Review_Mode_Action_Install");

        /// <summary>Label for remove actions.</summary>
        public static LocKey ModeActionRemove => new("Review_Mode_Action_Remove");

        /// <summary>Accept all remaining items.</summary>
        public static LocKey ModeAcceptAllRemaining => new("Review_Mode_AcceptAllRemaining");

        /// <summary>Label for cleaning Start menu.</summary>
        public static LocKey ModeActionCleanStartMenu => new("Review_Mode_Action_CleanStartMenu");

        /// <summary>Label for cleaning Taskbar.</summary>
        public static LocKey ModeActionCleanTaskbar => new("Review_Mode_Action_CleanTaskbar");
    }

    /// <summary>Profiles &#x7c; Create &amp; reapply.</summary>
    public static class Profiles
    {
        /// <summary>Profiles panel title.</summary>
        public static LocKey Title => new("Profiles_Title");

        /// <summary>Profiles panel lead paragraph.</summary>
        public static LocKey Description => new("Profiles_Description");

        /// <summary>Title for saving a new profile.</summary>
        public static LocKey SaveTitle => new("Profiles_Save_Title");

        /// <summary>Description of saving a profile.</summary>
        public static LocKey SaveDescription => new("Profiles_Save_Description");

        /// <summary>Save input placeholder.</summary>
        public static LocKey SavePlaceholder => new("Profiles_Save_Placeholder");

        /// <summary>Save button.</summary>
        public static LocKey SaveButton => new("Profiles_Save_Button");

        /// <summary>Toast when saving fails.</summary>
        public static LocKey SaveFailed => new("Profiles_Save_Failed");

        /// <summary>Title for importing a profile file.</summary>
        public static LocKey AddFromFileTitle => new("Profiles_AddFromFile_Title");

        /// <summary>Error toast title when load throws.</summary>
        public static LocKey ErrorLoad => new("Profiles_Error_Load");

        /// <summary>Import button.</summary>
        public static LocKey AddFromFileButton => new("Profiles_AddFromFile_Button");

        /// <summary>Toast when importing fails.</summary>
        public static LocKey AddFromFileFailed => new("Profiles_AddFromFile_Failed");

        /// <summary>Built-in profile name.</summary>
        public static LocKey BuiltinBeforeJaltanix => new("Profiles_Builtin_BeforeJaltanix");

        /// <summary>Built-in profile description.</summary>
        public static LocKey BuiltinBeforeJaltanixDescription => new("Profiles_Builtin_BeforeJaltanix_Description");

        /// <summary>Built-in profile name.</summary>
        public static LocKey BuiltinEveryday => new("Profiles_Builtin_Everyday");

        /// <summary>Built-in profile description.</summary>
        public static LocKey BuiltinEverydayDescription => new("Profiles_Builtin_Everyday_Description");

        /// <summary>Built-in profile name.</summary>
        public static LocKey BuiltinFocus => new("Profiles_Builtin_Focus");

        /// <summary>Built-in profile description.</summary>
        public static LocKey BuiltinFocusDescription => new("Profiles_Builtin_Focus_Description");

        /// <summary>Confirmation title when deleting a profile.</summary>
        public static LocKey DeleteTitle => new("Profiles_Delete_Title");

        /// <summary>Confirmation message when deleting a profile.</summary>
        public static LocKey DeleteMessage => new("Profiles_Delete_Message");

        /// <summary>Reapply title.</summary>
        public static LocKey ReapplyTitle => new("Profiles_Reapply_Title");

        /// <summary>Reapply description.</summary>
        public static LocKey ReapplyDescription => new("Profiles_Reapply_Description");

        /// <summary>Button to load in Builder.</summary>
        public static LocKey EditInBuilder => new("Profiles_EditInBuilder");

        /// <summary>Reapply warning.</summary>
        public static LocKey ReapplyWarning => new("Profiles_Reapply_Warning");

        /// <summary>Toast when export fails.</summary>
        public static LocKey ExportFailed => new("Profiles_Export_Failed");

        /// <summary>Reminder headline.</summary>
        public static LocKey ReminderTitle => new("Profiles_Reminder_Title");

        /// <summary>Reminder toast.</summary>
        public static LocKey ReminderToast => new("Profiles_Reminder_Toast");

        /// <summary>Reminder message.</summary>
        public static LocKey ReminderMessage => new("Profiles_Reminder_Message");

        /// <summary>Checkbox for suppressing the reminder dialog.</summary>
        public static LocKey ReminderDontShow => new("Profiles_Reminder_DontShow");

        /// <summary>Reminder verdict.</summary>
        public static LocKey ReminderVerdict => new("Profiles_Reminder_Verdict");

        /// <summary>Status: active.</summary>
        public static LocKey StatusActive => new("Profiles_Status_Active");

        /// <summary>Status: changed.</summary>
        public static LocKey StatusChanged => new("Profiles_Status_Changed");

        /// <summary>Status: one item changed.</summary>
        public static LocKey StatusChangedOne => new("Profiles_Status_ChangedOne");

        /// <summary>Status: failed.</summary>
        public static LocKey StatusFailed => new("Profiles_Status_Failed");

        /// <summary>Status: restart needed.</summary>
        public static LocKey StatusRestartNeeded => new("Profiles_Status_RestartNeeded");

        /// <summary>Failure message.</summary>
        public static LocKey FailedMessage => new("Profiles_Failed_Message");

        /// <summary>Failure message for a single item.</summary>
        public static LocKey FailedMessageOne => new("Profiles_Failed_MessageOne");

        /// <summary>Failure title.</summary>
        public static LocKey FailedTitle => new("Profiles_Failed_Title");

        /// <summary>Message when a profile is not found.</summary>
        public static LocKey NotFoundMessage => new("Profiles_NotFound_Message");

        /// <summary>Dialog when a restart is needed.</summary>
        public static LocKey RestartNeededDialog => new("Profiles_RestartNeeded_Dialog");

        /// <summary>Message when a restart is needed.</summary>
        public static LocKey RestartNeededMessage => new("Profiles_RestartNeeded_Message");

        /// <summary>Title when a restart is needed.</summary>
        public static LocKey RestartNeededTitle => new("Profiles_RestartNeeded_Title");

        /// <summary>Primary button for restarting.</summary>
        public static LocKey RestartNow => new("Profiles_RestartNow");

        /// <summary>Secondary button.</summary>
        public static LocKey RestartLater => new("Profiles_RestartLater");
    }

    /// <summary>Post-application "restart to finish" notice.</summary>
    public static class PendingRestart
    {
        /// <summary>"Restart now" button.</summary>
        public static LocKey Button => new("PendingRestart_Button");

        /// <summary>Message about the changes that need a restart.</summary>
        public static LocKey Message => new("PendingRestart_Message");

        /// <summary>Inline status shown while the restart is in flight.</summary>
        public static LocKey Restarting => new("PendingRestart_Restarting");

        /// <summary>Toast shown if the restart fails.</summary>
        public static LocKey Failed => new("PendingRestart_Failed");
    }

    /// <summary>Quick Actions.</summary>
    public static class QuickActions
    {
        /// <summary>Setting column header.</summary>
        public static LocKey ColumnSetting => new("QuickActions_Column_Setting");

        /// <summary>Current state column header.</summary>
        public static LocKey ColumnNow => new("QuickActions_Column_Now");

        /// <summary>After column header.</summary>
        public static LocKey ColumnAfter => new("QuickActions_Column_After");

        /// <summary>Kebab menu opening the bulk actions.</summary>
        public static LocKey Menu => new("QuickActions_Menu");

        /// <summary>Menu item that routes through the confirmation gate.</summary>
        public static LocKey AcceptAll => new("QuickActions_AcceptAll");

        /// <summary>Menu item that routes through the confirmation gate.</summary>
        public static LocKey RejectAll => new("QuickActions_RejectAll");

        /// <summary>Menu item: mark every row as included.</summary>
        public static LocKey IncludeAll => new("QuickActions_IncludeAll");

        /// <summary>Menu item: mark every row as excluded.</summary>
        public static LocKey ExcludeAll => new("QuickActions_ExcludeAll");

        /// <summary>Menu item that routes through the confirmation gate.</summary>
        public static LocKey ResetDefaults => new("QuickActions_ResetDefaults");

        /// <summary>Apply changes button.</summary>
        public static LocKey ApplyChanges => new("QuickActions_ApplyChanges");

        /// <summary>Button label while only one item is selected.</summary>
        public static LocKey ApplyChangesOne => new("QuickActions_ApplyChanges_One");

        /// <summary>Button label when Apply will use the recommended set.</summary>
        public static LocKey ApplyRecommended => new("QuickActions_ApplyRecommended");

        /// <summary>Confirmation title.</summary>
        public static LocKey ConfirmTitle => new("QuickActions_ConfirmTitle");

        /// <summary>Confirmation message when multiple items are selected.</summary>
        public static LocKey ConfirmMessage => new("QuickActions_ConfirmMessage");

        /// <summary>Confirmation message when exactly one item is selected.</summary>
        public static LocKey ConfirmMessageOne => new("QuickActions_ConfirmMessage_One");

        /// <summary>Bulk accept confirmation.</summary>
        public static LocKey AcceptConfirmMessage => new("QuickActions_AcceptConfirmMessage");

        /// <summary>Bulk reject confirmation.</summary>
        public static LocKey RejectConfirmMessage => new("QuickActions_RejectConfirmMessage");
    }

    /// <summary>Restore point banner and dialog.</summary>
    public static class RestorePoint
    {
        /// <summary>Failure reason — service disabled.</summary>
        public static LocKey ErrorServiceDisabled => new("RestorePoint_Error_ServiceDisabled");

        /// <summary>Failure reason — creation is blocked in Safe Mode.</summary>
        public static LocKey ErrorSafeMode => new("RestorePoint_Error_SafeMode");

        /// <summary>Failure reason — System Restore couldn't be enabled.</summary>
        public static LocKey ErrorEnableFailed => new("RestorePoint_Error_EnableFailed");

        /// <summary>Failure reason — shadow copy service failure.</summary>
        public static LocKey ErrorShadowCopy => new("RestorePoint_Error_ShadowCopy");

        /// <summary>Failure reason — the restore point couldn't be verified.</summary>
        public static LocKey ErrorNotVerified => new("RestorePoint_Error_NotVerified");

        /// <summary>Failure reason — Windows error code.</summary>
        public static LocKey ErrorWindowsCode => new("RestorePoint_Error_WindowsCode");

        /// <summary>Failure reason — timed out.</summary>
        public static LocKey ErrorTimeout => new("RestorePoint_Error_Timeout");

        /// <summary>Failure reason — internal error.</summary>
        public static LocKey ErrorInternal => new("RestorePoint_Error_Internal");

        /// <summary>Failure reason — disk full.</summary>
        public static LocKey ErrorDiskFull => new("RestorePoint_Error_DiskFull");

        /// <summary>"Keep on" button.</summary>
        public static LocKey FailButtonKeepOn => new("RestorePoint_Fail_Button_KeepOn");

        /// <summary>"Turn off" button.</summary>
        public static LocKey FailButtonTurnOff => new("RestorePoint_Fail_Button_TurnOff");

        /// <summary>Fail copy when System Protection was turned on.</summary>
        public static LocKey FailProtectionTurnedOn => new("RestorePoint_Fail_ProtectionTurnedOn");
    }

    /// <summary>Progress messages shown in the operation and bottom progress banners.</summary>
    public static class Progress
    {
        /// <summary>Updating status text.</summary>
        public static LocKey Updating => new("Progress_Updating");

        /// <summary>Notice that the update finishes on next start.</summary>
        public static LocKey UpdateFinishesOnNextStart => new("Progress_UpdateFinishesOnNextStart");

        /// <summary>Update succeeded.</summary>
        public static LocKey UpdatedSuccess => new("Progress_UpdatedSuccess");

        /// <summary>Download cancelled.</summary>
        public static LocKey DownloadCancelled => new("Progress_DownloadCancelled");

        /// <summary>Verifying the update.</summary>
        public static LocKey VerifyingUpdate => new("Progress_VerifyingUpdate");

        /// <summary>Waiting for the initial load.</summary>
        public static LocKey WaitForInitialLoad => new("Progress_WaitForInitialLoad");

        /// <summary>Checking WinGet prerequisites.</summary>
        public static LocKey WinGetCheckingPrerequisites => new("Progress_WinGet_CheckingPrerequisites");

        /// <summary>Checking WinGet prerequisites before uninstalling.</summary>
        public static LocKey WinGetCheckingPrerequisitesUninstall => new("Progress_WinGet_CheckingPrerequisitesUninstall");

        /// <summary>Extracting.</summary>
        public static LocKey Extracting => new("Progress_Extracting");

        /// <summary>Converting image format.</summary>
        public static LocKey ConvertingFormat => new("Progress_ConvertingFormat");

        /// <summary>Preparing the download.</summary>
        public static LocKey PreparingDownload => new("Progress_PreparingDownload");

        /// <summary>Creating a restore point.</summary>
        public static LocKey CreatingRestorePoint => new("Progress_CreatingRestorePoint");

        /// <summary>Enabling System Restore.</summary>
        public static LocKey EnablingRestore => new("Progress_EnablingRestore");

        /// <summary>Keeping the edition.</summary>
        public static LocKey KeepingEdition => new("Progress_KeepingEdition");

        /// <summary>Mounting the ISO.</summary>
        public static LocKey MountingIso => new("Progress_MountingIso");

        /// <summary>Converting the edition.</summary>
        public static LocKey ConvertingEdition => new("Progress_ConvertingEdition");

        /// <summary>Copying ISO contents.</summary>
        public static LocKey CopyingIsoContents => new("Progress_CopyingIsoContents");

        /// <summary>Copying ISO contents with percentage.</summary>
        public static LocKey CopyingIsoContentsPercent => new("Progress_CopyingIsoContentsPercent");

        /// <summary>Creating a bootable ISO.</summary>
        public static LocKey CreatingBootableIso => new("Progress_CreatingBootableIso");

        /// <summary>Writing the ISO with percentage.</summary>
        public static LocKey WritingIsoPercent => new("Progress_WritingIsoPercent");

        /// <summary>Dismounting the ISO.</summary>
        public static LocKey DismountingIso => new("Progress_DismountingIso");

        /// <summary>Conversion completed.</summary>
        public static LocKey ConversionCompleted => new("Progress_ConversionCompleted");

        /// <summary>Formatting the USB drive.</summary>
        public static LocKey FormattingUsb => new("Progress_FormattingUsb");

        /// <summary>Creating the driver script.</summary>
        public static LocKey CreatingDriverScript => new("Progress_CreatingDriverScript");

        /// <summary>Exporting drivers.</summary>
        public static LocKey ExportingDrivers => new("Progress_ExportingDrivers");

        /// <summary>Categorizing drivers.</summary>
        public static LocKey CategorizingDrivers => new("Progress_CategorizingDrivers");

        /// <summary>Validating drivers.</summary>
        public static LocKey ValidatingDrivers => new("Progress_ValidatingDrivers");

        /// <summary>Processing.</summary>
        public static LocKey Processing => new("Progress_Processing");

        /// <summary>Deleting the image file.</summary>
        public static LocKey DeletingImageFile => new("Progress_DeletingImageFile");

        /// <summary>Image file deleted.</summary>
        public static LocKey ImageFileDeleted => new("Progress_ImageFileDeleted");

        /// <summary>Image file deletion failed.</summary>
        public static LocKey ImageFileDeletionFailed => new("Progress_ImageFileDeletionFailed");

        /// <summary>Removing the old file.</summary>
        public static LocKey RemovingOldFile => new("Progress_RemovingOldFile");

        /// <summary>ISO created.</summary>
        public static LocKey IsoCreatedSuccess => new("Progress_IsoCreatedSuccess");

        /// <summary>ISO creation failed.</summary>
        public static LocKey IsoCreationFailed => new("Progress_IsoCreationFailed");

        /// <summary>ISO extraction completed.</summary>
        public static LocKey IsoExtractionCompleted => new("Progress_IsoExtractionCompleted");

        /// <summary>ISO extraction failed.</summary>
        public static LocKey IsoExtractionFailed => new("Progress_IsoExtractionFailed");

        /// <summary>Launching the installer.</summary>
        public static LocKey LaunchingInstaller => new("Progress_LaunchingInstaller");

        /// <summary>Conversion failed.</summary>
        public static LocKey ConversionFailed => new("Progress_ConversionFailed");

        /// <summary>Adding drivers failed.</summary>
        public static LocKey DriverAdditionFailed => new("Progress_DriverAdditionFailed");

        /// <summary>Status.</summary>
        public static LocKey CheckingRestoreStatus => new("Progress_CheckingRestoreStatus");

        /// <summary>Status.</summary>
        public static LocKey Cancelling => new("Progress_Cancelling");

        /// <summary>Error.</summary>
        public static LocKey Error => new("Progress_Error");

        /// <summary>Hint to click for details.</summary>
        public static LocKey ClickToSeeDetails => new("Progress_ClickToSeeDetails");

        /// <summary>Downloading.</summary>
        public static LocKey Downloading => new("Progress_Downloading");

        /// <summary>Installing.</summary>
        public static LocKey Installing => new("Progress_Installing");

        /// <summary>Uninstalling.</summary>
        public static LocKey Uninstalling => new("Progress_Uninstalling");

        /// <summary>Installed.</summary>
        public static LocKey InstalledSuccess => new("Progress_InstalledSuccess");

        /// <summary>Uninstalled.</summary>
        public static LocKey UninstalledSuccess => new("Progress_UninstalledSuccess");

        /// <summary>Download failed.</summary>
        public static LocKey FailedDownload => new("Progress_FailedDownload");

        /// <summary>Install failed.</summary>
        public static LocKey FailedInstall => new("Progress_FailedInstall");

        /// <summary>Download address couldn't be resolved.</summary>
        public static LocKey FailedResolveUrl => new("Progress_FailedResolveUrl");

        /// <summary>Loading external apps.</summary>
        public static LocKey LoadingExternalApps => new("Progress_LoadingExternalApps");

        /// <summary>Loading Windows apps.</summary>
        public static LocKey LoadingWindowsApps => new("Progress_LoadingWindowsApps");

        /// <summary>Task: installing external apps.</summary>
        public static LocKey TaskInstallingExternalApps => new("Progress_Task_InstallingExternalApps");

        /// <summary>Task: installing Windows apps.</summary>
        public static LocKey TaskInstallingWindowsApps => new("Progress_Task_InstallingWindowsApps");

        /// <summary>Task: uninstalling external apps.</summary>
        public static LocKey TaskUninstallingExternalApps => new("Progress_Task_UninstallingExternalApps");

        /// <summary>Task: updating apps.</summary>
        public static LocKey TaskUpdatingApps => new("Progress_Task_UpdatingApps");

        /// <summary>Uninstall: app not found.</summary>
        public static LocKey UninstallNotFound => new("Progress_Uninstall_NotFound");

        /// <summary>Uninstall: trying AppX.</summary>
        public static LocKey UninstallTryingAppX => new("Progress_Uninstall_TryingAppX");

        /// <summary>Uninstall: trying Chocolatey.</summary>
        public static LocKey UninstallTryingChocolatey => new("Progress_Uninstall_TryingChocolatey");

        /// <summary>Uninstall: trying the registry.</summary>
        public static LocKey UninstallTryingRegistry => new("Progress_Uninstall_TryingRegistry");

        /// <summary>Chocolatey installed.</summary>
        public static LocKey ChocoInstalled => new("Progress_Choco_Installed");

        /// <summary>Installing Chocolatey.</summary>
        public static LocKey ChocoInstalling => new("Progress_Choco_Installing");

        /// <summary>Installing a package with Chocolatey.</summary>
        public static LocKey ChocoInstallingPackage => new("Progress_Choco_InstallingPackage");

        /// <summary>Uninstalling a package with Chocolatey.</summary>
        public static LocKey ChocoUninstallingPackage => new("Progress_Choco_UninstallingPackage");

        /// <summary>WinGet is not installed.</summary>
        public static LocKey WinGetNotInstalled => new("Progress_WinGet_NotInstalled");

        /// <summary>Package is not installed.</summary>
        public static LocKey WinGetPackageNotInstalled => new("Progress_WinGet_PackageNotInstalled");

        /// <summary>Package not found.</summary>
        public static LocKey WinGetPackageNotFound => new("Progress_WinGet_PackageNotFound");

        /// <summary>Package found.</summary>
        public static LocKey WinGetFoundPackage => new("Progress_WinGet_FoundPackage");

        /// <summary>Installing the package manager failed.</summary>
        public static LocKey WinGetFailedInstallManager => new("Progress_WinGet_FailedInstallManager");

        /// <summary>No progress reported.</summary>
        public static LocKey WinGetNoProgress => new("Progress_WinGet_NoProgress");

        /// <summary>Installer</summary>
        public static LocKey WinGetDownloadedSuccess => new("Progress_WinGet_DownloadedSuccess");

        /// <summary>Starting installation.</summary>
        public static LocKey WinGetStartingInstallation => new("Progress_WinGet_StartingInstallation");

        /// <summary>Starting uninstallation.</summary>
        public static LocKey WinGetStartingUninstallation => new("Progress_WinGet_StartingUninstallation");

        /// <summary>Installer</summary>
        public static LocKey WinGetErrorNoApplicableInstallers => new("Progress_WinGet_Error_NoApplicableInstallers");

        /// <summary>Installer</summary>
        public static LocKey WinGetInstallationCancelled => new("Progress_WinGet_InstallationCancelled");

        /// <summary>Installation error.</summary>
        public static LocKey WinGetInstallationError => new("Progress_WinGet_InstallationError");

        /// <summary>Installer</summary>
        public static LocKey WinGetUninstallationCancelled => new("Progress_WinGet_UninstallationCancelled");

        /// <summary>Uninstallation error.</summary>
        public static LocKey WinGetUninstallationError => new("Progress_WinGet_UninstallationError");

        /// <summary>Installer</summary>
        public static LocKey WinGetVerifyingUninstall => new("Progress_WinGet_VerifyingUninstall");

        /// <summary>Waiting for another uninstaller to finish.</summary>
        public static LocKey WinGetWaitingForUninstaller => new("Progress_WinGet_WaitingForUninstaller");

        /// <summary>WinGet output line: archive extracted.</summary>
        public static LocKey WinGetLineArchiveExtracted => new("Progress_WinGetLine_ArchiveExtracted");

        /// <summary>WinGet output line: downloading.</summary>
        public static LocKey WinGetLineDownloading => new("Progress_WinGetLine_Downloading");

        /// <summary>WinGet output line: error.</summary>
        public static LocKey WinGetLineError => new("Progress_WinGetLine_Error");

        /// <summary>WinGet output line: extracting archive.</summary>
        public static LocKey WinGetLineExtractingArchive => new("Progress_WinGetLine_ExtractingArchive");

        /// <summary>WinGet output line: found.</summary>
        public static LocKey WinGetLineFound => new("Progress_WinGetLine_Found");

        /// <summary>WinGet output line: hash verified.</summary>
        public static LocKey WinGetLineHashVerified => new("Progress_WinGetLine_HashVerified");

        /// <summary>WinGet output line: install succeeded.</summary>
        public static LocKey WinGetLineInstallSuccess => new("Progress_WinGetLine_InstallSuccess");

        /// <summary>WinGet output line: installing.</summary>
        public static LocKey WinGetLineInstalling => new("Progress_WinGetLine_Installing");

        /// <summary>WinGet output line: installing dependencies.</summary>
        public static LocKey WinGetLineInstallingDependencies => new("Progress_WinGetLine_InstallingDependencies");

        /// <summary>WinGet output line: multiple installed packages.</summary>
        public static LocKey WinGetLineMultipleInstalledPackages => new("Progress_WinGetLine_MultipleInstalledPackages");

        /// <summary>WinGet output line: no installed package.</summary>
        public static LocKey WinGetLineNoInstalledPackage => new("Progress_WinGetLine_NoInstalledPackage");

        /// <summary>WinGet output line: no uninstall command.</summary>
        public static LocKey WinGetLineNoUninstallCommand => new("Progress_WinGetLine_NoUninstallCommand");

        /// <summary>WinGet output line: registration deferred.</summary>
        public static LocKey WinGetLineRegistrationDeferred => new("Progress_WinGetLine_RegistrationDeferred");

        /// <summary>WinGet output line: source unavailable.</summary>
        public static LocKey WinGetLineSourceUnavailable => new("Progress_WinGetLine_SourceUnavailable");

        /// <summary>WinGet output line: unexpected error.</summary>
        public static LocKey WinGetLineUnexpectedError => new("Progress_WinGetLine_UnexpectedError");

        /// <summary>WinGet output line: uninstall abandoned.</summary>
        public static LocKey WinGetLineUninstallAbandoned => new("Progress_WinGetLine_UninstallAbandoned");

        /// <summary>WinGet output line: uninstall succeeded.</summary>
        public static LocKey WinGetLineUninstallSuccess => new("Progress_WinGetLine_UninstallSuccess");

        /// <summary>WinGet output line: uninstalling.</summary>
        public static LocKey WinGetLineUninstalling => new("Progress_WinGetLine_Uninstalling");

        /// <summary>WinGet output line: waiting on another operation.</summary>
        public static LocKey WinGetLineWaitingOnAnother => new("Progress_WinGetLine_WaitingOnAnother");

        /// <summary>Errors Common to install and uninstall</summary>
        public static LocKey WinGetNetworkError => new("Progress_WinGet_NetworkError");

        /// <summary>Installer</summary>
        public static LocKey WinGetErrorInstallError => new("Progress_WinGet_Error_InstallError");

        /// <summary>Installer</summary>
        public static LocKey WinGetErrorUninstallFailed => new("Progress_WinGet_Error_UninstallFailed");

        /// <summary>Installer</summary>
        public static LocKey WinGetErrorDownloadError => new("Progress_WinGet_Error_DownloadError");

        /// <summary>Install blocked by policy.</summary>
        public static LocKey WinGetErrorBlockedByPolicy => new("Progress_WinGet_Error_BlockedByPolicy");

        /// <summary>Uninstall blocked by policy.</summary>
        public static LocKey WinGetErrorUninstallBlockedByPolicy => new("Progress_WinGet_Error_UninstallBlockedByPolicy");

        /// <summary>Install failed.</summary>
        public static LocKey WinGetErrorInstallFailed => new("Progress_WinGet_Error_InstallFailed");

        /// <summary>Installer</summary>
        public static LocKey WinGetErrorAgreementsNotAccepted => new("Progress_WinGet_Error_AgreementsNotAccepted");

        /// <summary>Installer</summary>
        public static LocKey WinGetInstalledSuccess => new("Progress_WinGet_InstalledSuccess");

        /// <summary>Installer</summary>
        public static LocKey WinGetUninstalledSuccess => new("Progress_WinGet_UninstalledSuccess");
    }

    /// <summary>Power plan names and statuses.</summary>
    public static class PowerPlan
    {
        /// <summary>Balanced plan name.</summary>
        public static LocKey BalancedName => new("PowerPlan_Balanced_Name");

        /// <summary>High Performance plan name.</summary>
        public static LocKey HighPerformanceName => new("PowerPlan_HighPerformance_Name");

        /// <summary>Power Saver plan name.</summary>
        public static LocKey PowerSaverName => new("PowerPlan_PowerSaver_Name");

        /// <summary>Ultimate Performance plan name.</summary>
        public static LocKey UltimatePerformanceName => new("PowerPlan_UltimatePerformance_Name");

        /// <summary>The Jaltanix Power Plan name.</summary>
        public static LocKey JaltanixPowerPlanName => new("PowerPlan_JaltanixPowerPlan_Name");

        /// <summary>Chip shown on the active plan's card.</summary>
        public static LocKey ActiveBadge => new("PowerPlan_Active_Badge");

        /// <summary>Tooltip on the delete button.</summary>
        public static LocKey DeleteTooltip => new("PowerPlan_Delete_Tooltip");

        /// <summary>On-disk status.</summary>
        public static LocKey StatusExists => new("PowerPlan_Status_Exists");

        /// <summary>On-disk status.</summary>
        public static LocKey StatusNotExists => new("PowerPlan_Status_NotExists");

        /// <summary>Error toast.</summary>
        public static LocKey DeleteError => new("PowerPlan_Delete_Error");
    }

    /// <summary>Toast notifications.</summary>
    public static class Notify
    {
        /// <summary>Title when a newer release is found.</summary>
        public static LocKey UpdatesAvailableTitle => new("Notify_UpdatesAvailable_Title");

        /// <summary>Message when a newer release is found.</summary>
        public static LocKey UpdatesAvailableMessage => new("Notify_UpdatesAvailable_Message");

        /// <summary>Title when nothing newer is found.</summary>
        public static LocKey UpToDateTitle => new("Notify_UpToDate_Title");

        /// <summary>Message when nothing newer is found.</summary>
        public static LocKey UpToDateMessage => new("Notify_UpToDate_Message");

        /// <summary>Title when the update check fails.</summary>
        public static LocKey CheckFailedTitle => new("Notify_CheckFailed_Title");

        /// <summary>Message when the update check fails.</summary>
        public static LocKey CheckFailedMessage => new("Notify_CheckFailed_Message");

        /// <summary>Title when updates have been installed.</summary>
        public static LocKey UpdatesInstalledTitle => new("Notify_UpdatesInstalled_Title");

        /// <summary>Message when updates have been installed.</summary>
        public static LocKey UpdatesInstalledMessage => new("Notify_UpdatesInstalled_Message");
    }
}
