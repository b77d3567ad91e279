/*
 * Declares every answer-file setting as one static list, each flagged IsAnswerFileOnly and found
 * by its string id. The settings form a tree through UiParentId. The disk number and sizes sit
 * under the disk layout, and the account rows sit under the account choice. The five cleanup
 * boxes, built by the Cleanup helper, sit under the cleanup switch. In a choice setting, the order
 * of States gives each option its index, and the state marked IsFallback becomes the setting's
 * SeedState. Text and Special settings carry no states. Some states write answer-file elements
 * through Targets and Set, or give another setting a state through Controls.
 */
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Localization;

namespace Jaltanix.Core.Features.Autounattend.Catalogs;

/// <summary>
/// The answer file's own settings, as its writers and helpers read them by id: the disk layout
/// (DiskConfigurationWriter), the OOBE network and the account (OobeNetworkWriter), the accounts
/// and the computer name (AutounattendRenderer, UniqueComputerName), the user scripts
/// (UserScriptFiles), the own installers and staging (OwnInstaller), what Jaltanix does on the new
/// PC (JaltanixOnNewPc) and the image cleanup (AutounattendCleanup). A text setting's value is a
/// keyed choice, a list's its rows; none of them is written to a running system.
/// </summary>
public static class AutounattendCatalog
{
    /// <summary>
    /// Built once and shared by every reader. An option choice is an index into States, so
    /// reordering a list changes what saved choices mean. Worked example: account choice 2
    /// (Option2) gives HideOnline and HideLocal the value "true". The writer then fills
    /// OOBE/HideOnlineAccountScreens and OOBE/HideLocalAccountScreen in
    /// Microsoft-Windows-Shell-Setup of the oobeSystem pass. The same choice's Controls entry puts
    /// autounattend-oobe-network in Option1, which writes "true" to HideWirelessSetupInOOBE and
    /// adds the BypassNRO command to the specialize pass. The desktop-shortcut setting marks no
    /// state IsFallback, so its SeedState is null.
    /// </summary>
    public static IReadOnlyList<Setting> All { get; } =
    [
        new()
        {
            // Ids are the keys that writers, UiParentId and Controls refer to.
            // SettingIdAliases.Normalize lower-cases every id it gets, so ids must stay lower
            // case. A renamed id needs an alias entry there, plus updated UiParentId and Controls
            // references. With no choice made, the disk setting seeds Option0, its IsFallback
            // state, which has no Set and no Targets.
            Id = "autounattend-disk",
            Display = new Display { Name = LocKey.Setting.AutounattendDisk.Name, Description = LocKey.Setting.AutounattendDisk.Description, GroupName = LocKey.SettingGroup.DiskAndPartitions, Icon = FluentIcons.HardDrive },
            IsAnswerFileOnly = true,
            // The writer builds the layout of Option1 (UEFI) and Option2 (BIOS) itself.
            States =
            [
                new() { Label = LocKey.Setting.AutounattendDisk.Option0, IsFallback = true },
                new() { Label = LocKey.Setting.AutounattendDisk.Option1 },
                new() { Label = LocKey.Setting.AutounattendDisk.Option2 },
            ]
        },
        new()
        {
            Id = "autounattend-disk-number",
            UiParentId = "autounattend-disk",
            Display = new Display { Name = LocKey.Setting.AutounattendDiskNumber.Name, Description = LocKey.Setting.AutounattendDiskNumber.Description, GroupName = LocKey.SettingGroup.DiskAndPartitions },
            Control = ControlKind.Text,
            IsAnswerFileOnly = true,
        },
        new()
        {
            Id = "autounattend-disk-system-size",
            UiParentId = "autounattend-disk",
            Display = new Display { Name = LocKey.Setting.AutounattendDiskSystemSize.Name, Description = LocKey.Setting.AutounattendDiskSystemSize.Description, GroupName = LocKey.SettingGroup.DiskAndPartitions },
            Control = ControlKind.Text,
            IsAnswerFileOnly = true,
        },
        new()
        {
            Id = "autounattend-disk-recovery-size",
            UiParentId = "autounattend-disk",
            Display = new Display { Name = LocKey.Setting.AutounattendDiskRecoverySize.Name, Description = LocKey.Setting.AutounattendDiskRecoverySize.Description, GroupName = LocKey.SettingGroup.DiskAndPartitions },
            Control = ControlKind.Text,
            IsAnswerFileOnly = true,
        },
        new()
        {
            Id = "autounattend-computer-name",
            Display = new Display { Name = LocKey.Setting.AutounattendComputerName.Name, Description = LocKey.Setting.AutounattendComputerName.Description, GroupName = LocKey.SettingGroup.General, Icon = FluentIcons.Laptop },
            Control = ControlKind.Text,
            IsAnswerFileOnly = true,
        },
        new()
        {
            Id = "autounattend-computer-name-unique",
            UiParentId = "autounattend-computer-name",
            Display = new Display { Name = LocKey.Setting.AutounattendComputerNameUnique.Name, Description = LocKey.Setting.AutounattendComputerNameUnique.Description, GroupName = LocKey.SettingGroup.General },
            IsAnswerFileOnly = true,
            States =
            [
                new() { Label = LocKey.Common.Enabled },
                new() { Label = LocKey.Common.Disabled, IsFallback = true },
            ]
        },
        new()
        {
            Id = "autounattend-oobe-network",
            Display = new Display { Name = LocKey.Setting.AutounattendOobeNetwork.Name, Description = LocKey.Setting.AutounattendOobeNetwork.Description, GroupName = LocKey.SettingGroup.SetupScreens, Icon = FluentIcons.WiFi },
            IsAnswerFileOnly = true,
            Targets =
            [
                new AutounattendElement { Key = "HideWireless", Pass = "oobeSystem", Component = "Microsoft-Windows-Shell-Setup", Path = "OOBE/HideWirelessSetupInOOBE" },
            ],
            States =
            [
                new() { Label = LocKey.Setting.AutounattendOobeNetwork.Option0, IsFallback = true },
                new()
                {
                    Label = LocKey.Setting.AutounattendOobeNetwork.Option1,
                    Set = new() { ["HideWireless"] = StateValue.Of("true") },
                    // Without this, Windows 11 setup does not go on until the PC is online.
                    Effects = [new AutounattendCommand("specialize", "Microsoft-Windows-Deployment",
                        @"reg.exe add ""HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\OOBE"" /v BypassNRO /t REG_DWORD /d 1 /f",
                        "Let setup go on without a network")],
                },
            ]
        },
        new()
        {
            Id = "autounattend-account",
            Display = new Display { Name = LocKey.Setting.AutounattendAccount.Name, Description = LocKey.Setting.AutounattendAccount.Description, GroupName = LocKey.SettingGroup.Accounts, Icon = FluentIcons.PersonKey },
            IsAnswerFileOnly = true,
            Targets =
            [
                new AutounattendElement { Key = "HideOnline", Pass = "oobeSystem", Component = "Microsoft-Windows-Shell-Setup", Path = "OOBE/HideOnlineAccountScreens" },
                new AutounattendElement { Key = "HideLocal", Pass = "oobeSystem", Component = "Microsoft-Windows-Shell-Setup", Path = "OOBE/HideLocalAccountScreen" },
            ],
            // A local account needs setup to go on without a network, so those choices decide the
            // network setting.
            States =
            [
                new() { Label = LocKey.Setting.AutounattendAccount.Option0, IsFallback = true },
                new()
                {
                    Label = LocKey.Setting.AutounattendAccount.Option1,
                    Set = new() { ["HideOnline"] = StateValue.Of("true") },
                    Controls = new() { ["autounattend-oobe-network"] = LocKey.Setting.AutounattendOobeNetwork.Option1 },
                },
                new()
                {
                    Label = LocKey.Setting.AutounattendAccount.Option2,
                    Set = new() { ["HideOnline"] = StateValue.Of("true"), ["HideLocal"] = StateValue.Of("true") },
                    Controls = new() { ["autounattend-oobe-network"] = LocKey.Setting.AutounattendOobeNetwork.Option1 },
                },
            ]
        },
        new()
        {
            // Rows of name, displayName, group, password and autoLogon.
            Id = "autounattend-accounts",
            UiParentId = "autounattend-account",
            Display = new Display { Name = LocKey.Setting.AutounattendAccounts.Name, Description = LocKey.Setting.AutounattendAccounts.Description, GroupName = LocKey.SettingGroup.Accounts },
            Control = ControlKind.Special,
            IsAnswerFileOnly = true,
        },
        new()
        {
            // Rows of type (an index into UserScriptFiles.Extensions) and script.
            Id = "autounattend-user-script-system",
            Display = new Display { Name = LocKey.Setting.AutounattendUserScriptSystem.Name, Description = LocKey.Setting.AutounattendUserScriptSystem.Description, GroupName = LocKey.SettingGroup.YourOwnScripts, Icon = FluentIcons.Script },
            Control = ControlKind.Special,
            IsAnswerFileOnly = true,
            Targets = [new AutounattendScript { Run = RunContext.System }],
        },
        new()
        {
            Id = "autounattend-user-script-user",
            Display = new Display { Name = LocKey.Setting.AutounattendUserScriptUser.Name, Description = LocKey.Setting.AutounattendUserScriptUser.Description, GroupName = LocKey.SettingGroup.YourOwnScripts, Icon = FluentIcons.Script },
            Control = ControlKind.Special,
            IsAnswerFileOnly = true,
            Targets = [new AutounattendScript { Run = RunContext.User }],
        },
        new()
        {
            // Rows of file and switches.
            Id = "autounattend-own-installers",
            Display = new Display { Name = LocKey.Setting.AutounattendOwnInstallers.Name, Description = LocKey.Setting.AutounattendOwnInstallers.Description, GroupName = LocKey.SettingGroup.General, Icon = FluentIcons.AppsAddIn },
            Control = ControlKind.Special,
            IsAnswerFileOnly = true,
        },
        new()
        {
            Id = "autounattend-stage-apps",
            Display = new Display { Name = LocKey.Setting.AutounattendStageApps.Name, Description = LocKey.Setting.AutounattendStageApps.Description, GroupName = LocKey.SettingGroup.General, Icon = FluentIcons.ArrowDownload },
            Control = ControlKind.CheckBox,
            IsAnswerFileOnly = true,
            States =
            [
                new() { Label = LocKey.Common.Checked, IsFallback = true },
                new() { Label = LocKey.Common.Unchecked },
            ]
        },
        new()
        {
            Id = "autounattend-desktop-shortcut",
            Display = new Display { Name = LocKey.Setting.AutounattendDesktopShortcut.Name, Description = LocKey.Setting.AutounattendDesktopShortcut.Description, GroupName = LocKey.SettingGroup.General, Icon = FluentIcons.Desktop },
            IsAnswerFileOnly = true,
            States =
            [
                new() { Label = LocKey.Setting.AutounattendDesktopShortcut.Option0 },
                new() { Label = LocKey.Setting.AutounattendDesktopShortcut.Option1 },
                new() { Label = LocKey.Setting.AutounattendDesktopShortcut.Option2 },
            ]
        },
        new()
        {
            Id = "autounattend-keep-removed",
            Display = new Display { Name = LocKey.Setting.AutounattendKeepRemoved.Name, Description = LocKey.Setting.AutounattendKeepRemoved.Description, GroupName = LocKey.SettingGroup.General, Icon = FluentIcons.BoxDismiss },
            IsAnswerFileOnly = true,
            States =
            [
                new() { Label = LocKey.Setting.AutounattendKeepRemoved.Option0, IsFallback = true },
                new() { Label = LocKey.Setting.AutounattendKeepRemoved.Option1 },
                new() { Label = LocKey.Setting.AutounattendKeepRemoved.Option2 },
            ]
        },
        new()
        {
            Id = "autounattend-cleanup",
            Display = new Display { Name = LocKey.Setting.AutounattendCleanup.Name, Description = LocKey.Setting.AutounattendCleanup.Description, GroupName = LocKey.SettingGroup.RepairAndMaintenance, Icon = FluentIcons.Broom },
            IsAnswerFileOnly = true,
            States =
            [
                new() { Label = LocKey.Common.Enabled },
                new() { Label = LocKey.Common.Disabled, IsFallback = true },
            ]
        },
        Cleanup("autounattend-cleanup-old-components", LocKey.Setting.AutounattendCleanupOldComponents.Name, LocKey.Setting.AutounattendCleanupOldComponents.Description),
        Cleanup("autounattend-cleanup-update-downloads", LocKey.Setting.AutounattendCleanupUpdateDownloads.Name, LocKey.Setting.AutounattendCleanupUpdateDownloads.Description),
        Cleanup("autounattend-cleanup-servicing-logs", LocKey.Setting.AutounattendCleanupServicingLogs.Name, LocKey.Setting.AutounattendCleanupServicingLogs.Description),
        Cleanup("autounattend-cleanup-temp-files", LocKey.Setting.AutounattendCleanupTempFiles.Name, LocKey.Setting.AutounattendCleanupTempFiles.Description),
        Cleanup("autounattend-cleanup-crash-reports", LocKey.Setting.AutounattendCleanupCrashReports.Name, LocKey.Setting.AutounattendCleanupCrashReports.Description),
    ];

    /// <summary>One box of what the cleanup covers; each is ticked until the user unticks it.</summary>
    private static Setting Cleanup(string id, LocKey name, LocKey description) => new()
    {
        Id = id,
        UiParentId = "autounattend-cleanup",
        Display = new Display { Name = name, Description = description, GroupName = LocKey.SettingGroup.RepairAndMaintenance },
        Control = ControlKind.CheckBox,
        IsAnswerFileOnly = true,
        States =
        [
            new() { Label = LocKey.Common.Checked, IsFallback = true },
            new() { Label = LocKey.Common.Unchecked },
        ]
    };
}
