/*
 * Declares every context-menu setting of one feature as a single static read-only list, so nothing
 * here runs except building that list once. Each Setting names one or more registry values it is
 * judged by (RegTarget) and two states, Enabled and Disabled. In each state, Set maps every target
 * identifier to the value expected there. Most settings also carry .reg text under Effects that
 * writes or deletes the keys behind those values. Settings are tied together by Links that point
 * at "context-menu-classic" or at a parent menu, by UiParentId on nested entries, and by Controls
 * on each parent's Disabled state.
 */
using System.Collections.Generic;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Localization;

namespace Jaltanix.Core.Features.Customize.Catalogs;

/// <summary>
/// Holds data only, a feature id and the settings list, so changing a context-menu entry means
/// editing the object initializers below. Across all 26 settings, each has exactly two states
/// labelled Enabled and Disabled, and Disabled is always the one marked IsFallback. In every
/// setting that has Effects, the Enabled .reg text creates the key named by the RegTarget path and
/// writes a value that the Enabled Set also names. A label changed only in the .reg text or only in
/// Set leaves the two out of step.
/// </summary>
public static class ContextMenuCustomizationsCatalog
{
    /// <summary>
    /// Feature identifier these settings are grouped under. Because it is a const, its text is
    /// copied at compile time into any assembly that reads it. A change here therefore reaches such
    /// assemblies only when they are rebuilt.
    /// </summary>
    public const string FeatureId = "ContextMenu";

    /// <summary>
    /// Built once by the static initializer and returned through a getter-only property, so every
    /// read yields the same list. Parents come before their children: "context-menu-repair-menu"
    /// precedes its nine UiParentId children and "context-menu-troubleshooting-menu" its seven. Ids
    /// are plain strings reused in Links, Controls and UiParentId, and the compiler checks none of
    /// them, so renaming one means editing each use. The ask-copilot and windows-terminal settings
    /// use Shell Extensions\Blocked, where a string value named after a CLSID blocks that
    /// extension. Their Enabled state expects that value Absent, and Disabled expects it present as
    /// an empty string.
    /// </summary>
    public static IReadOnlyList<Setting> All { get; } =
    [
        new()
        {
            // Classic-menu setting, limited to the Windows11 build range, with no Effects. Enabled
            // expects an empty default value (value name "", StateValue.Of("")) under the
            // InprocServer32 subkey of two CLSID keys in the current user's hive. Disabled expects
            // both values Absent. The two targets are keyed "" and "Redesigned", and both states'
            // Set dictionaries use exactly those keys. Applying asks for Explorer to be restarted.
            // Twenty-one other settings have an Enabled Link requiring this Id to be Enabled, so
            // the Id string must stay identical in all of them.
            Id = "context-menu-classic",
            Display = new Display
            {
                Name = LocKey.Setting.ContextMenuClassic.Name,
                Description = LocKey.Setting.ContextMenuClassic.Description,
                GroupName = LocKey.SettingGroup.General,
                Icon = FluentIcons.Navigation,
                IsSubjectivePreference = true,
            },
            Availability = new Availability { Builds = [BuildRange.Windows11] },
            Apply = new ApplyBehavior { Restart = new RestartProcess("Explorer") },
            Targets =
            [
                new RegTarget("", ["HKEY_CURRENT_USER\\Software\\Classes\\CLSID\\{86ca1aa0-34aa-4e8b-a509-50c905bae2a2}\\InprocServer32"], "", Microsoft.Win32.RegistryValueKind.String),
                new RegTarget("Redesigned", ["HKEY_CURRENT_USER\\Software\\Classes\\CLSID\\{51668040-5e31-4023-bbe3-149163bd80f1}\\InprocServer32"], "", Microsoft.Win32.RegistryValueKind.String)
            ],
            States =
            [
                new() { Label = LocKey.Common.Enabled, Roles = [StateRole.Recommended], Set = new() { [""] = StateValue.Of(""), ["Redesigned"] = StateValue.Of("") } },
                new() { Label = LocKey.Common.Disabled, Roles = [StateRole.WindowsDefault], IsFallback = true, Set = new() { [""] = StateValue.Absent, ["Redesigned"] = StateValue.Absent } }
            ]
        },
        new()
        {
            Id = "context-menu-ask-copilot",
            Display = new Display { Name = LocKey.Setting.ContextMenuAskCopilot.Name, Description = LocKey.Setting.ContextMenuAskCopilot.Description, GroupName = LocKey.SettingGroup.General, Icon = FluentIcons.BotSparkle, IsSubjectivePreference = true, AddedInVersion = "26.09.30" },
            Apply = new ApplyBehavior { Restart = new RestartProcess("Explorer") },
            Targets =
            [
                new RegTarget("{CB3B0003-8088-4EDE-8769-8B354AB2FF8C}", ["HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Shell Extensions\\Blocked"], "{CB3B0003-8088-4EDE-8769-8B354AB2FF8C}", Microsoft.Win32.RegistryValueKind.String)
            ],
            States =
            [
                new() { Label = LocKey.Common.Enabled, Roles = [StateRole.WindowsDefault], Set = new() { ["{CB3B0003-8088-4EDE-8769-8B354AB2FF8C}"] = StateValue.Absent } },
                new() { Label = LocKey.Common.Disabled, Roles = [StateRole.Recommended], IsFallback = true, Set = new() { ["{CB3B0003-8088-4EDE-8769-8B354AB2FF8C}"] = StateValue.Of("") } }
            ]
        },
        new()
        {
            Id = "context-menu-windows-terminal",
            Display = new Display
            {
                Name = LocKey.Setting.ContextMenuWindowsTerminal.Name,
                Description = LocKey.Setting.ContextMenuWindowsTerminal.Description,
                GroupName = LocKey.SettingGroup.General,
                Icon = FluentIcons.WindowConsole,
                IsSubjectivePreference = true,
            },
            Availability = new Availability { Builds = [BuildRange.Windows11] },
            Apply = new ApplyBehavior { Restart = new RestartProcess("Explorer") },
            Targets =
            [
                new RegTarget("{9F156763-7844-4DC4-B2B1-901F640F5155}", ["HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Shell Extensions\\Blocked"], "{9F156763-7844-4DC4-B2B1-901F640F5155}", Microsoft.Win32.RegistryValueKind.String)
            ],
            States =
            [
                new() { Label = LocKey.Common.Enabled, Roles = [StateRole.Recommended, StateRole.WindowsDefault], Set = new() { ["{9F156763-7844-4DC4-B2B1-901F640F5155}"] = StateValue.Absent } },
                new() { Label = LocKey.Common.Disabled, IsFallback = true, Set = new() { ["{9F156763-7844-4DC4-B2B1-901F640F5155}"] = StateValue.Of("") } }
            ]
        },
        new()
        {
            Id = "context-menu-compress-to",
            Display = new Display { Name = LocKey.Setting.ContextMenuCompressTo.Name, Description = LocKey.Setting.ContextMenuCompressTo.Description, GroupName = LocKey.SettingGroup.General, Icon = FluentIcons.FolderZip, AddedInVersion = "25.04.09", IsSubjectivePreference = true },
            Availability = new Availability { Builds = [BuildRange.Between(26100, int.MaxValue)] },
            Targets =
            [
                new RegTarget("ExplorerCommandHandler", ["HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\*\\shell\\CompressToFullMenu_ForOldContextMenu"], "ExplorerCommandHandler", Microsoft.Win32.RegistryValueKind.String)
            ],
            States =
            [
                new()
                {
                    // Compress-to Enabled: the setting is offered only from build 26100 upward,
                    // with int.MaxValue as an upper bound that leaves the range open, and this
                    // state requires the classic menu to be Enabled. The .reg text writes the same
                    // four values under both the all-files (*) key and the Folder key. Only the *
                    // key's ExplorerCommandHandler appears in Targets; the Folder copy is written
                    // and deleted alongside it but is not listed. Disabled removes both keys whole
                    // with the [-key] form. Enabled has no Roles, while Disabled carries both
                    // Recommended and WindowsDefault.
                    Label = LocKey.Common.Enabled,
                    Links = [new Link("context-menu-classic", LinkKind.Requires, LocKey.Common.Enabled)],
                    Set = new() { ["ExplorerCommandHandler"] = StateValue.Of("{7AE6900F-6EB0-44A2-9CA1-DB2F7EF352AF}") },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

; Credit: ExampleUser - https://profile.example/exampleuser/
; Source: https://snippets.example/exampleuser/f4b0799e2f0d95466f4c2bd4e46d1e67

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\*\shell\CompressToFullMenu_ForOldContextMenu]
"CommandStateSync"=""
"ExplorerCommandHandler"="{7AE6900F-6EB0-44A2-9CA1-DB2F7EF352AF}"
"MUIVerb"="@Windows.UI.FileExplorer.dll,-51797"
"Note"="Copied from original Command Store command: Windows.CompressTo"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Folder\shell\CompressToFullMenu_ForOldContextMenu]
"CommandStateSync"=""
"ExplorerCommandHandler"="{7AE6900F-6EB0-44A2-9CA1-DB2F7EF352AF}"
"MUIVerb"="@Windows.UI.FileExplorer.dll,-51797"
"Note"="Copied from original Command Store command: Windows.CompressTo"

""")]
                },
                new()
                {
                    Label = LocKey.Common.Disabled,
                    Roles = [StateRole.Recommended, StateRole.WindowsDefault],
                    IsFallback = true,
                    Set = new() { ["ExplorerCommandHandler"] = StateValue.Absent },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\*\shell\CompressToFullMenu_ForOldContextMenu]

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Folder\shell\CompressToFullMenu_ForOldContextMenu]

""")]
                }
            ]
        },
        new()
        {
            Id = "context-menu-take-ownership",
            Display = new Display { Name = LocKey.Setting.ContextMenuTakeOwnership.Name, Description = LocKey.Setting.ContextMenuTakeOwnership.Description, GroupName = LocKey.SettingGroup.FilesAndFolders, Icon = FluentIcons.Shield, IsSubjectivePreference = true },
            Targets =
            [
                new RegTarget("", ["HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\*\\shell\\TakeOwnership"], "", Microsoft.Win32.RegistryValueKind.String)
            ],
            States =
            [
                new()
                {
                    // Take-ownership Enabled: the text first deletes *\shell\TakeOwnership and
                    // *\shell\runas, so re-applying starts from empty keys, then adds entries for
                    // files, folders and drives. "Extended"=- drops any Extended value so Shift
                    // isn't needed, and each command is stored both as the default and as
                    // IsolatedCommand. Each command runs takeown and then icacls, granting full
                    // control to the well-known SID S-1-3-4. The folder command reads the yes
                    // letter from choice: with the prompt "[Y,N]?", Substring(1,1) gives "Y",
                    // which answers takeown /d. Here && runs icacls only after takeown succeeds,
                    // while "& pause" always runs.
                    Label = LocKey.Common.Enabled,
                    Roles = [StateRole.Recommended],
                    Set = new() { [""] = StateValue.Of("Take Ownership") },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

; Created by: Alex Example
; Created on: January 28, 2015
; Updated on: February 25, 2024
; Tutorial: https://www.tenforums.com/tutorials/3841-add-take-ownership-context-menu-windows-10-a.html

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\*\shell\TakeOwnership]
[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\*\shell\runas]

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\*\shell\TakeOwnership]
@="Take Ownership"
"Extended"=-
"HasLUAShield"=""
"NoWorkingDirectory"=""
"NeverDefault"=""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\*\shell\TakeOwnership\command]
@="powershell -windowstyle hidden -command \"Start-Process cmd -ArgumentList '/c takeown /f \\\"%1\\\" && icacls \\\"%1\\\" /grant *S-1-3-4:F /t /c /l & pause' -Verb runAs\""
"IsolatedCommand"="powershell -windowstyle hidden -command \"Start-Process cmd -ArgumentList '/c takeown /f \\\"%1\\\" && icacls \\\"%1\\\" /grant *S-1-3-4:F /t /c /l & pause' -Verb runAs\""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\shell\TakeOwnership]
@="Take Ownership"
"AppliesTo"="NOT (System.ItemPathDisplay:=\"C:\\Users\" OR System.ItemPathDisplay:=\"C:\\ProgramData\" OR System.ItemPathDisplay:=\"C:\\Windows\" OR System.ItemPathDisplay:=\"C:\\Windows\\System32\" OR System.ItemPathDisplay:=\"C:\\Program Files\" OR System.ItemPathDisplay:=\"C:\\Program Files (x86)\")"
"Extended"=-
"HasLUAShield"=""
"NoWorkingDirectory"=""
"Position"="middle"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\shell\TakeOwnership\command]
@="powershell -windowstyle hidden -command \"$Y = ($null | choice).Substring(1,1); Start-Process cmd -ArgumentList ('/c takeown /f \\\"%1\\\" /r /d ' + $Y + ' && icacls \\\"%1\\\" /grant *S-1-3-4:F /t /c /l /q & pause') -Verb runAs\""
"IsolatedCommand"="powershell -windowstyle hidden -command \"$Y = ($null | choice).Substring(1,1); Start-Process cmd -ArgumentList ('/c takeown /f \\\"%1\\\" /r /d ' + $Y + ' && icacls \\\"%1\\\" /grant *S-1-3-4:F /t /c /l /q & pause') -Verb runAs\""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Drive\shell\runas]
@="Take Ownership"
"Extended"=-
"HasLUAShield"=""
"NoWorkingDirectory"=""
"Position"="middle"
"AppliesTo"="NOT (System.ItemPathDisplay:=\"C:\\\")"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Drive\shell\runas\command]
@="cmd.exe /c takeown /f \"%1\\\" /r /d y && icacls \"%1\\\" /grant *S-1-3-4:F /t /c & Pause"
"IsolatedCommand"="cmd.exe /c takeown /f \"%1\\\" /r /d y && icacls \"%1\\\" /grant *S-1-3-4:F /t /c & Pause"

""")]
                },
                new()
                {
                    Label = LocKey.Common.Disabled,
                    Roles = [StateRole.WindowsDefault],
                    IsFallback = true,
                    Set = new() { [""] = StateValue.Absent },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\*\shell\TakeOwnership]
[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\*\shell\runas]
[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\shell\TakeOwnership]
[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Drive\shell\runas]

""")]
                }
            ]
        },
        new()
        {
            Id = "context-menu-firewall",
            Display = new Display { Name = LocKey.Setting.ContextMenuFirewall.Name, Description = LocKey.Setting.ContextMenuFirewall.Description, GroupName = LocKey.SettingGroup.FilesAndFolders, Icon = FluentIcons.ShieldLock, AddedInVersion = "26.10.16", IsSubjectivePreference = true },
            Targets =
            [
                new RegTarget("MUIVerb", ["HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\exefile\\shell\\JaltanixFirewall"], "MUIVerb", Microsoft.Win32.RegistryValueKind.String)
            ],
            States =
            [
                new()
                {
                    // Firewall Enabled: the parent key is deleted and rebuilt, and SubCommands ""
                    // makes it a cascading entry whose items live under its shell subkey, with the
                    // 01, 02 and 03 prefixes keeping their order. Every command elevates through
                    // Start-Process -Verb runAs. Rule names are a fixed prefix plus the clicked
                    // program's path (%1). Allow and Block each delete both the allow and the
                    // block rule for that program, then add one inbound and one outbound rule.
                    // Switching from Allow to Block therefore replaces the earlier pair instead of
                    // adding to it. Remove runs only the two deletes. Enabled carries no Roles.
                    Label = LocKey.Common.Enabled,
                    Set = new() { ["MUIVerb"] = StateValue.Of("Windows Firewall") },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\exefile\shell\JaltanixFirewall]

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\exefile\shell\JaltanixFirewall]
"MUIVerb"="Windows Firewall"
"Icon"="FirewallControlPanel.dll,0"
"SubCommands"=""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\exefile\shell\JaltanixFirewall\shell\01Allow]
"MUIVerb"="Allow through Windows Firewall"
"HasLUAShield"=""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\exefile\shell\JaltanixFirewall\shell\01Allow\command]
@="powershell -windowstyle hidden -command \"Start-Process cmd -WindowStyle Hidden -Verb runAs -ArgumentList '/c netsh advfirewall firewall delete rule name=\\\"Jaltanix allow: %1\\\" & netsh advfirewall firewall delete rule name=\\\"Jaltanix block: %1\\\" & netsh advfirewall firewall add rule name=\\\"Jaltanix allow: %1\\\" dir=in action=allow program=\\\"%1\\\" enable=yes & netsh advfirewall firewall add rule name=\\\"Jaltanix allow: %1\\\" dir=out action=allow program=\\\"%1\\\" enable=yes'\""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\exefile\shell\JaltanixFirewall\shell\02Block]
"MUIVerb"="Block in Windows Firewall"
"HasLUAShield"=""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\exefile\shell\JaltanixFirewall\shell\02Block\command]
@="powershell -windowstyle hidden -command \"Start-Process cmd -WindowStyle Hidden -Verb runAs -ArgumentList '/c netsh advfirewall firewall delete rule name=\\\"Jaltanix allow: %1\\\" & netsh advfirewall firewall delete rule name=\\\"Jaltanix block: %1\\\" & netsh advfirewall firewall add rule name=\\\"Jaltanix block: %1\\\" dir=in action=block program=\\\"%1\\\" enable=yes & netsh advfirewall firewall add rule name=\\\"Jaltanix block: %1\\\" dir=out action=block program=\\\"%1\\\" enable=yes'\""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\exefile\shell\JaltanixFirewall\shell\03Remove]
"MUIVerb"="Remove Jaltanix rules"
"HasLUAShield"=""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\exefile\shell\JaltanixFirewall\shell\03Remove\command]
@="powershell -windowstyle hidden -command \"Start-Process cmd -WindowStyle Hidden -Verb runAs -ArgumentList '/c netsh advfirewall firewall delete rule name=\\\"Jaltanix allow: %1\\\" & netsh advfirewall firewall delete rule name=\\\"Jaltanix block: %1\\\"'\""

""")]
                },
                new()
                {
                    Label = LocKey.Common.Disabled,
                    Roles = [StateRole.Recommended, StateRole.WindowsDefault],
                    IsFallback = true,
                    Set = new() { ["MUIVerb"] = StateValue.Absent },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\exefile\shell\JaltanixFirewall]

""")]
                }
            ]
        },
        new()
        {
            Id = "context-menu-toggle-extensions",
            Display = new Display { Name = LocKey.Setting.ContextMenuToggleExtensions.Name, Description = LocKey.Setting.ContextMenuToggleExtensions.Description, GroupName = LocKey.SettingGroup.FilesAndFolders, Icon = FluentIcons.DocumentQuestionMark, IsSubjectivePreference = true },
            Targets =
            [
                new RegTarget("ExplorerCommandHandler", ["HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\AllFilesystemObjects\\shell\\Windows.ShowFileExtensions"], "ExplorerCommandHandler", Microsoft.Win32.RegistryValueKind.String)
            ],
            States =
            [
                new()
                {
                    // Toggle-extensions Enabled: requires the classic menu. It writes the same
                    // four values under AllFilesystemObjects, which covers files and folders, and
                    // under Directory\Background, which covers a folder's empty area. The text and
                    // description are @shell32.dll indirect resource strings rather than literal
                    // text. Only the AllFilesystemObjects ExplorerCommandHandler is the target,
                    // and the Set string equals the value written there. Unlike several other
                    // Enabled states, this one doesn't delete the keys first, so values under them
                    // that the text doesn't name are left as they were. Disabled removes both
                    // keys.
                    Label = LocKey.Common.Enabled,
                    Links = [new Link("context-menu-classic", LinkKind.Requires, LocKey.Common.Enabled)],
                    Set = new() { ["ExplorerCommandHandler"] = StateValue.Of("{4ac6c205-2853-4bf5-b47c-919a42a48a16}") },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\AllFilesystemObjects\shell\Windows.ShowFileExtensions]
"CommandStateSync"=""
"Description"="@shell32.dll,-37571"
"ExplorerCommandHandler"="{4ac6c205-2853-4bf5-b47c-919a42a48a16}"
"MUIVerb"="@shell32.dll,-37570"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Windows.ShowFileExtensions]
"CommandStateSync"=""
"Description"="@shell32.dll,-37571"
"ExplorerCommandHandler"="{4ac6c205-2853-4bf5-b47c-919a42a48a16}"
"MUIVerb"="@shell32.dll,-37570"

""")]
                },
                new()
                {
                    Label = LocKey.Common.Disabled,
                    Roles = [StateRole.Recommended, StateRole.WindowsDefault],
                    IsFallback = true,
                    Set = new() { ["ExplorerCommandHandler"] = StateValue.Absent },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\AllFilesystemObjects\shell\Windows.ShowFileExtensions]
[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Windows.ShowFileExtensions]

""")]
                }
            ]
        },
        new()
        {
            Id = "context-menu-ps1-edit-run",
            Display = new Display { Name = LocKey.Setting.ContextMenuPs1EditRun.Name, Description = LocKey.Setting.ContextMenuPs1EditRun.Description, GroupName = LocKey.SettingGroup.FilesAndFolders, Icon = FluentIcons.WindowConsole, AddedInVersion = "25.04.09", IsSubjectivePreference = true },
            Targets =
            [
                new RegTarget("MUIVerb", ["HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\SystemFileAssociations\\.ps1\\Shell\\Edit-Run-with"], "MUIVerb", Microsoft.Win32.RegistryValueKind.String)
            ],
            States =
            [
                new()
                {
                    // PS1 Enabled: the effect builds a cascading "Edit or Run with" entry under
                    // SystemFileAssociations\.ps1, with ten flyout subkeys, 001 to 010, whose
                    // prefixes fix their order. The plain run items set the execution policy to
                    // Bypass for that process only, unless it is AllSigned, then invoke the script
                    // with & '%1'. The administrator items start a new elevated process with
                    // -ExecutionPolicy RemoteSigned -File instead. The PowerShell 7 items use a
                    // fixed path under Program Files and the x86 ISE items use syswow64, so they
                    // depend on files at those paths. Entries 003, 005, 007 and 009 carry a
                    // CommandFlags value that the others lack.
                    Label = LocKey.Common.Enabled,
                    Links = [new Link("context-menu-classic", LinkKind.Requires, LocKey.Common.Enabled)],
                    Set = new() { ["MUIVerb"] = StateValue.Of("Edit or Run with") },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

; Created by: Alex Example
; Created on: December 4, 2023
; Tutorial: https://www.elevenforum.com/t/add-edit-or-run-with-to-ps1-file-context-menu-in-windows-11.20366/

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\SystemFileAssociations\.ps1\Shell\Edit-Run-with]
"MUIVerb"="Edit or Run with"
"SubCommands"=""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\SystemFileAssociations\.ps1\Shell\Edit-Run-with\shell\001flyout]
"MUIVerb"="Run with PowerShell"
"Icon"="powershell.exe"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\SystemFileAssociations\.ps1\Shell\Edit-Run-with\shell\001flyout\Command]
@="\"C:\\Windows\\System32\\WindowsPowerShell\\v1.0\\powershell.exe\" \"-Command\" \"if((Get-ExecutionPolicy ) -ne 'AllSigned') { Set-ExecutionPolicy -Scope Process Bypass }; & '%1'\""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\SystemFileAssociations\.ps1\Shell\Edit-Run-with\shell\002flyout]
"MUIVerb"="Run with PowerShell as administrator"
"HasLUAShield"=""
"Icon"="powershell.exe"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\SystemFileAssociations\.ps1\Shell\Edit-Run-with\shell\002flyout\Command]
@="\"C:\\Windows\\System32\\WindowsPowerShell\\v1.0\\powershell.exe\" \"-Command\" \"\"& {Start-Process PowerShell.exe -ArgumentList '-ExecutionPolicy RemoteSigned -File \\\"%1\\\"' -Verb RunAs}\""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\SystemFileAssociations\.ps1\Shell\Edit-Run-with\shell\003flyout]
"MUIVerb"="Run with PowerShell 7"
"Icon"="pwsh.exe"
"CommandFlags"=dword:00000020

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\SystemFileAssociations\.ps1\Shell\Edit-Run-with\shell\003flyout\Command]
@="\"C:\\Program Files\\PowerShell\\7\\pwsh.exe\" \"-Command\" \"if((Get-ExecutionPolicy ) -ne 'AllSigned') { Set-ExecutionPolicy -Scope Process Bypass }; & '%1'\""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\SystemFileAssociations\.ps1\Shell\Edit-Run-with\shell\004flyout]
"MUIVerb"="Run with PowerShell 7 as administrator"
"HasLUAShield"=""
"Icon"="pwsh.exe"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\SystemFileAssociations\.ps1\Shell\Edit-Run-with\shell\004flyout\Command]
@="\"C:\\Program Files\\PowerShell\\7\\pwsh.exe\" \"-Command\" \"\"& {Start-Process pwsh.exe -ArgumentList '-ExecutionPolicy RemoteSigned -File \\\"%1\\\"' -Verb RunAs}\""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\SystemFileAssociations\.ps1\Shell\Edit-Run-with\shell\005flyout]
"MUIVerb"="Edit with PowerShell ISE"
"Icon"="powershell_ise.exe"
"CommandFlags"=dword:00000020

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\SystemFileAssociations\.ps1\Shell\Edit-Run-with\shell\005flyout\Command]
@="\"C:\\Windows\\System32\\WindowsPowerShell\\v1.0\\powershell_ise.exe\" \"%1\""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\SystemFileAssociations\.ps1\Shell\Edit-Run-with\shell\006flyout]
"MUIVerb"="Edit with PowerShell ISE as administrator"
"HasLUAShield"=""
"Icon"="powershell_ise.exe"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\SystemFileAssociations\.ps1\Shell\Edit-Run-with\shell\006flyout\Command]
@="PowerShell -windowstyle hidden -Command \"Start-Process cmd -ArgumentList '/s,/c,start PowerShell_ISE.exe \"\"%1\"\"'  -Verb RunAs\""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\SystemFileAssociations\.ps1\Shell\Edit-Run-with\shell\007flyout]
"MUIVerb"="Edit with PowerShell ISE (x86)"
"Icon"="powershell_ise.exe"
"CommandFlags"=dword:00000020

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\SystemFileAssociations\.ps1\Shell\Edit-Run-with\shell\007flyout\Command]
@="\"C:\\WINDOWS\\syswow64\\WindowsPowerShell\\v1.0\\powershell_ise.exe\" \"%1\""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\SystemFileAssociations\.ps1\Shell\Edit-Run-with\shell\008flyout]
"MUIVerb"="Edit with PowerShell ISE (x86) as administrator"
"HasLUAShield"=""
"Icon"="powershell_ise.exe"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\SystemFileAssociations\.ps1\Shell\Edit-Run-with\shell\008flyout\Command]
@="PowerShell -windowstyle hidden -Command \"Start-Process cmd -ArgumentList '/s,/c,start C:\\WINDOWS\\syswow64\\WindowsPowerShell\\v1.0\\powershell_ise.exe \"\"%1\"\"'  -Verb RunAs\""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\SystemFileAssociations\.ps1\Shell\Edit-Run-with\shell\009flyout]
"MUIVerb"="Edit with Notepad"
"Icon"="notepad.exe"
"CommandFlags"=dword:00000020

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\SystemFileAssociations\.ps1\Shell\Edit-Run-with\shell\009flyout\Command]
@="\"C:\\Windows\\System32\\notepad.exe\" \"%1\""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\SystemFileAssociations\.ps1\Shell\Edit-Run-with\shell\010flyout]
"MUIVerb"="Edit with Notepad as administrator"
"HasLUAShield"=""
"Icon"="notepad.exe"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\SystemFileAssociations\.ps1\Shell\Edit-Run-with\shell\010flyout\Command]
@="PowerShell -windowstyle hidden -Command \"Start-Process cmd -ArgumentList '/s,/c,start C:\\Windows\\System32\\notepad.exe \"\"%1\"\"'  -Verb RunAs\""

""")]
                },
                new()
                {
                    Label = LocKey.Common.Disabled,
                    Roles = [StateRole.Recommended, StateRole.WindowsDefault],
                    IsFallback = true,
                    Set = new() { ["MUIVerb"] = StateValue.Absent },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\SystemFileAssociations\.ps1\Shell\Edit-Run-with]

""")]
                }
            ]
        },
        new()
        {
            Id = "context-menu-repair-menu",
            Display = new Display { Name = LocKey.Setting.ContextMenuRepairMenu.Name, Description = LocKey.Setting.ContextMenuRepairMenu.Description, GroupName = LocKey.SettingGroup.RepairAndMaintenance, Icon = FluentIcons.WrenchSettings, AddedInVersion = "26.11.10", IsSubjectivePreference = true },
            Targets =
            [
                new RegTarget("MUIVerb", ["HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\Directory\\Background\\shell\\RepairAndMaintenance"], "MUIVerb", Microsoft.Win32.RegistryValueKind.String)
            ],
            States =
            [
                new()
                {
                    // Repair-menu Enabled: creates only the empty cascading parent on folder
                    // backgrounds (SubCommands "", Position Bottom). The nine child settings write
                    // their items under its shell subkey and require this state, so enabling it
                    // alone adds no items. Disabled deletes the parent with [-key], which in .reg
                    // syntax also removes every subkey, so all child entries leave the registry at
                    // once. Its Controls map lists each of the nine children, each with the
                    // Disabled label. A new child that is missing from Controls would still lose
                    // its key along with the parent.
                    Label = LocKey.Common.Enabled,
                    Links = [new Link("context-menu-classic", LinkKind.Requires, LocKey.Common.Enabled)],
                    Set = new() { ["MUIVerb"] = StateValue.Of("Repair and Maintenance") },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance]
"MUIVerb"="Repair and Maintenance"
"Icon"="WmiPrvSE.exe"
"Position"="Bottom"
"SubCommands"=""

""")]
                },
                new()
                {
                    Label = LocKey.Common.Disabled,
                    Roles = [StateRole.Recommended, StateRole.WindowsDefault],
                    IsFallback = true,
                    Set = new() { ["MUIVerb"] = StateValue.Absent },
                    Controls = new()
                    {
                        ["context-menu-repair-windows"] = LocKey.Common.Disabled,
                        ["context-menu-sfc"]            = LocKey.Common.Disabled,
                        ["context-menu-dism"]           = LocKey.Common.Disabled,
                        ["context-menu-chkdsk"]         = LocKey.Common.Disabled,
                        ["context-menu-restore-point"]  = LocKey.Common.Disabled,
                        ["context-menu-disk-cleanup"]   = LocKey.Common.Disabled,
                        ["context-menu-optimize-drives"] = LocKey.Common.Disabled,
                        ["context-menu-memory-diagnostic"] = LocKey.Common.Disabled,
                        ["context-menu-icon-cache"]     = LocKey.Common.Disabled,
                    },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance]

""")]
                }
            ]
        },
        new()
        {
            Id = "context-menu-repair-windows",
            UiParentId = "context-menu-repair-menu",
            Display = new Display { Name = LocKey.Setting.ContextMenuRepairWindows.Name, Description = LocKey.Setting.ContextMenuRepairWindows.Description, GroupName = LocKey.SettingGroup.RepairAndMaintenance, Icon = FluentIcons.Wrench, AddedInVersion = "26.11.10", IsSubjectivePreference = true },
            Targets =
            [
                new RegTarget("MUIVerb", ["HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\Directory\\Background\\shell\\RepairAndMaintenance\\shell\\01RepairWindows"], "MUIVerb", Microsoft.Win32.RegistryValueKind.String)
            ],
            States =
            [
                new()
                {
                    // Repair-windows Enabled: like every repair-menu child, it requires both the
                    // classic menu and "context-menu-repair-menu" to be Enabled. Its effect first
                    // deletes a same-named key directly under Directory\Background\shell before
                    // creating the nested one, and Disabled deletes both. The command opens an
                    // elevated cmd through PowerShell Start-Process, and /k keeps the window open
                    // afterwards. Within that command, & runs sfc /scannow after DISM whether DISM
                    // succeeded or not. The key has a command subkey and no SubCommands, so it is
                    // one clickable item rather than a submenu.
                    Label = LocKey.Common.Enabled,
                    Links = [new Link("context-menu-classic", LinkKind.Requires, LocKey.Common.Enabled), new Link("context-menu-repair-menu", LinkKind.Requires, LocKey.Common.Enabled)],
                    Set = new() { ["MUIVerb"] = StateValue.Of("Repair Windows (DISM + SFC)") },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairWindows]

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\01RepairWindows]
"MUIVerb"="Repair Windows (DISM + SFC)"
"Icon"="WmiPrvSE.exe"
"HasLUAShield"=""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\01RepairWindows\command]
@="PowerShell -ExecutionPolicy Bypass -windowstyle hidden -command \"Start-Process cmd -ArgumentList '/s,/k, DISM /Online /Cleanup-Image /RestoreHealth & sfc /scannow' -Verb runAs\""

""")]
                },
                new()
                {
                    Label = LocKey.Common.Disabled,
                    Roles = [StateRole.Recommended, StateRole.WindowsDefault],
                    IsFallback = true,
                    Set = new() { ["MUIVerb"] = StateValue.Absent },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\01RepairWindows]

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairWindows]

""")]
                }
            ]
        },
        new()
        {
            Id = "context-menu-sfc",
            UiParentId = "context-menu-repair-menu",
            Display = new Display { Name = LocKey.Setting.ContextMenuSfc.Name, Description = LocKey.Setting.ContextMenuSfc.Description, GroupName = LocKey.SettingGroup.RepairAndMaintenance, Icon = FluentIcons.SearchVisual, AddedInVersion = "25.04.09", IsSubjectivePreference = true },
            Targets =
            [
                new RegTarget("MUIVerb", ["HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\Directory\\Background\\shell\\RepairAndMaintenance\\shell\\02SFC"], "MUIVerb", Microsoft.Win32.RegistryValueKind.String)
            ],
            States =
            [
                new()
                {
                    // SFC Enabled: 02SFC is a two-item submenu. The first item runs sfc /scannow
                    // elevated, in a window that /k keeps open. The second has no shield or runAs;
                    // it writes the lines matching [SR] from CBS.log under %windir%\Logs\CBS into
                    // sfcdetails.txt on the user's desktop, and > overwrites any earlier file.
                    // "Extended"=- removes any Extended value so Shift isn't needed. In the .reg
                    // text, doubled backslashes such as Logs\\CBS are escapes that store single
                    // backslashes, so the command sees normal paths.
                    Label = LocKey.Common.Enabled,
                    Links = [new Link("context-menu-classic", LinkKind.Requires, LocKey.Common.Enabled), new Link("context-menu-repair-menu", LinkKind.Requires, LocKey.Common.Enabled)],
                    Set = new() { ["MUIVerb"] = StateValue.Of("SFC /SCANNOW") },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\SFC]

; Created by: Alex Example
; Created on: March 12, 2020
; Tutorial: https://www.tenforums.com/tutorials/152128-how-add-sfc-scannow-context-menu-windows-10-a.html

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\02SFC]
"Icon"="WmiPrvSE.exe"
"MUIVerb"="SFC /SCANNOW"
"Extended"=-
"SubCommands"=""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\02SFC\shell\001menu]
"HasLUAShield"=""
"MUIVerb"="Run SFC /SCANNOW"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\02SFC\shell\001menu\command]
@="PowerShell -ExecutionPolicy Bypass -windowstyle hidden -command \"Start-Process cmd -ArgumentList '/s,/k, sfc /scannow' -Verb runAs\""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\02SFC\shell\002menu]
"MUIVerb"="SFC scan details log"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\02SFC\shell\002menu\command]
@="PowerShell -ExecutionPolicy Bypass (sls [SR] $env:windir\\Logs\\CBS\\CBS.log -s).Line >\"$env:userprofile\\Desktop\\sfcdetails.txt\""

""")]
                },
                new()
                {
                    Label = LocKey.Common.Disabled,
                    Roles = [StateRole.Recommended, StateRole.WindowsDefault],
                    IsFallback = true,
                    Set = new() { ["MUIVerb"] = StateValue.Absent },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\02SFC]

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\SFC]

""")]
                }
            ]
        },
        new()
        {
            Id = "context-menu-dism",
            UiParentId = "context-menu-repair-menu",
            Display = new Display { Name = LocKey.Setting.ContextMenuDism.Name, Description = LocKey.Setting.ContextMenuDism.Description, GroupName = LocKey.SettingGroup.RepairAndMaintenance, Icon = FluentIcons.BriefcaseMedical, AddedInVersion = "26.11.10", IsSubjectivePreference = true },
            Targets =
            [
                new RegTarget("MUIVerb", ["HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\Directory\\Background\\shell\\RepairAndMaintenance\\shell\\03RepairWindowsImage"], "MUIVerb", Microsoft.Win32.RegistryValueKind.String)
            ],
            States =
            [
                new()
                {
                    // DISM Enabled: Set lists two strings through StateValue.OneOf, while the
                    // effect writes only the first, "DISM". If that label is reworded, keep it
                    // among the OneOf entries. Unlike its siblings, the effect also deletes the
                    // nested 03RepairWindowsImage key before re-creating it, so re-applying clears
                    // submenu items that the text no longer lists. The four items run DISM /Online
                    // /Cleanup-Image with /CheckHealth, /ScanHealth, /RestoreHealth and
                    // /StartComponentCleanup. Each runs in its own elevated cmd window held open
                    // by /k.
                    Label = LocKey.Common.Enabled,
                    Links = [new Link("context-menu-classic", LinkKind.Requires, LocKey.Common.Enabled), new Link("context-menu-repair-menu", LinkKind.Requires, LocKey.Common.Enabled)],
                    Set = new() { ["MUIVerb"] = StateValue.OneOf(new object[] { "DISM", "Repair Windows Image" }) },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairWindowsImage]

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\03RepairWindowsImage]

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\03RepairWindowsImage]
"MUIVerb"="DISM"
"Icon"="WmiPrvSE.exe"
"SubCommands"=""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\03RepairWindowsImage\shell\001menu]
"HasLUAShield"=""
"MUIVerb"="Check health (quick)"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\03RepairWindowsImage\shell\001menu\command]
@="PowerShell -ExecutionPolicy Bypass -windowstyle hidden -command \"Start-Process cmd -ArgumentList '/s,/k, DISM /Online /Cleanup-Image /CheckHealth' -Verb runAs\""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\03RepairWindowsImage\shell\002menu]
"HasLUAShield"=""
"MUIVerb"="Scan health"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\03RepairWindowsImage\shell\002menu\command]
@="PowerShell -ExecutionPolicy Bypass -windowstyle hidden -command \"Start-Process cmd -ArgumentList '/s,/k, DISM /Online /Cleanup-Image /ScanHealth' -Verb runAs\""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\03RepairWindowsImage\shell\003menu]
"HasLUAShield"=""
"MUIVerb"="Restore health (repair)"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\03RepairWindowsImage\shell\003menu\command]
@="PowerShell -ExecutionPolicy Bypass -windowstyle hidden -command \"Start-Process cmd -ArgumentList '/s,/k, DISM /Online /Cleanup-Image /RestoreHealth' -Verb runAs\""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\03RepairWindowsImage\shell\004menu]
"HasLUAShield"=""
"MUIVerb"="Clean up components"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\03RepairWindowsImage\shell\004menu\command]
@="PowerShell -ExecutionPolicy Bypass -windowstyle hidden -command \"Start-Process cmd -ArgumentList '/s,/k, DISM /Online /Cleanup-Image /StartComponentCleanup' -Verb runAs\""

""")]
                },
                new()
                {
                    Label = LocKey.Common.Disabled,
                    Roles = [StateRole.Recommended, StateRole.WindowsDefault],
                    IsFallback = true,
                    Set = new() { ["MUIVerb"] = StateValue.Absent },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\03RepairWindowsImage]

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairWindowsImage]

""")]
                }
            ]
        },
        new()
        {
            Id = "context-menu-chkdsk",
            UiParentId = "context-menu-repair-menu",
            Display = new Display { Name = LocKey.Setting.ContextMenuChkdsk.Name, Description = LocKey.Setting.ContextMenuChkdsk.Description, GroupName = LocKey.SettingGroup.RepairAndMaintenance, Icon = FluentIcons.HardDrive, AddedInVersion = "25.04.09", IsSubjectivePreference = true },
            Targets =
            [
                new RegTarget("MUIVerb", ["HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\Directory\\Background\\shell\\RepairAndMaintenance\\shell\\04CHKDSK"], "MUIVerb", Microsoft.Win32.RegistryValueKind.String)
            ],
            States =
            [
                new()
                {
                    // CHKDSK Enabled: each of the three items starts an elevated cmd with /v:on,
                    // which turns on delayed expansion. That makes !d! read only after set /p has
                    // stored the typed letter; %d% on the same line would expand before the prompt
                    // ran. Example: typing C makes the items run "chkdsk C:", "chkdsk C: /f" and
                    // "chkdsk C: /r" respectively. The letter is used exactly as typed, and /k
                    // keeps the window open for chkdsk's output. The usual legacy top-level key is
                    // removed first, and Disabled removes it together with the nested key.
                    Label = LocKey.Common.Enabled,
                    Links = [new Link("context-menu-classic", LinkKind.Requires, LocKey.Common.Enabled), new Link("context-menu-repair-menu", LinkKind.Requires, LocKey.Common.Enabled)],
                    Set = new() { ["MUIVerb"] = StateValue.Of("CHKDSK") },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\CHKDSK]

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\04CHKDSK]
"Icon"="imageres.dll,-36"
"MUIVerb"="CHKDSK"
"SubCommands"=""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\04CHKDSK\shell\001menu]
"HasLUAShield"=""
"MUIVerb"="Run CHKDSK (scan only)"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\04CHKDSK\shell\001menu\command]
@="PowerShell -ExecutionPolicy Bypass -windowstyle hidden -command \"Start-Process cmd -ArgumentList '/v:on,/s,/k, set /p d=Enter drive letter (e.g. C): & chkdsk !d!:' -Verb runAs\""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\04CHKDSK\shell\002menu]
"HasLUAShield"=""
"MUIVerb"="Run CHKDSK /F (fix errors)"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\04CHKDSK\shell\002menu\command]
@="PowerShell -ExecutionPolicy Bypass -windowstyle hidden -command \"Start-Process cmd -ArgumentList '/v:on,/s,/k, set /p d=Enter drive letter (e.g. C): & chkdsk !d!: /f' -Verb runAs\""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\04CHKDSK\shell\003menu]
"HasLUAShield"=""
"MUIVerb"="Run CHKDSK /R (locate bad sectors)"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\04CHKDSK\shell\003menu\command]
@="PowerShell -ExecutionPolicy Bypass -windowstyle hidden -command \"Start-Process cmd -ArgumentList '/v:on,/s,/k, set /p d=Enter drive letter (e.g. C): & chkdsk !d!: /r' -Verb runAs\""

""")]
                },
                new()
                {
                    Label = LocKey.Common.Disabled,
                    Roles = [StateRole.Recommended, StateRole.WindowsDefault],
                    IsFallback = true,
                    Set = new() { ["MUIVerb"] = StateValue.Absent },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\04CHKDSK]

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\CHKDSK]

""")]
                }
            ]
        },
        new()
        {
            Id = "context-menu-restore-point",
            UiParentId = "context-menu-repair-menu",
            Display = new Display { Name = LocKey.Setting.ContextMenuRestorePoint.Name, Description = LocKey.Setting.ContextMenuRestorePoint.Description, GroupName = LocKey.SettingGroup.RepairAndMaintenance, Icon = FluentIcons.History, AddedInVersion = "26.11.10", IsSubjectivePreference = true },
            Targets =
            [
                new RegTarget("MUIVerb", ["HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\Directory\\Background\\shell\\RepairAndMaintenance\\shell\\05CreateRestorePoint"], "MUIVerb", Microsoft.Win32.RegistryValueKind.String)
            ],
            States =
            [
                new()
                {
                    // Restore-point Enabled: the command elevates a second PowerShell that saves
                    // SystemRestorePointCreationFrequency, sets it to 0 and runs
                    // Checkpoint-Computer. In finally, it removes the value when none existed
                    // before or writes the saved one back, so the setting ends as it began whether
                    // the checkpoint succeeds or throws. Inside the single-quoted -ArgumentList,
                    // each '' stands for one literal quote, which keeps the key path and the
                    // description quoted in the inner command. -NoExit keeps that window open to
                    // show either the success text or the caught exception message.
                    Label = LocKey.Common.Enabled,
                    Links = [new Link("context-menu-classic", LinkKind.Requires, LocKey.Common.Enabled), new Link("context-menu-repair-menu", LinkKind.Requires, LocKey.Common.Enabled)],
                    Set = new() { ["MUIVerb"] = StateValue.Of("Create Restore Point") },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\CreateRestorePoint]

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\05CreateRestorePoint]
"MUIVerb"="Create Restore Point"
"Icon"="rstrui.exe"
"HasLUAShield"=""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\05CreateRestorePoint\command]
@="PowerShell -ExecutionPolicy Bypass -windowstyle hidden -command \"Start-Process PowerShell -ArgumentList '-NoExit -ExecutionPolicy Bypass -Command $k=''HKLM:\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\SystemRestore''; $old=(Get-ItemProperty $k).SystemRestorePointCreationFrequency; Set-ItemProperty $k SystemRestorePointCreationFrequency 0 -Type DWord; try { Checkpoint-Computer -Description ''Jaltanix context menu'' -RestorePointType MODIFY_SETTINGS -ErrorAction Stop; Write-Host ''Restore point created.'' } catch { Write-Host $_.Exception.Message } finally { if ($null -eq $old) { Remove-ItemProperty $k SystemRestorePointCreationFrequency } else { Set-ItemProperty $k SystemRestorePointCreationFrequency $old } }' -Verb runAs\""

""")]
                },
                new()
                {
                    Label = LocKey.Common.Disabled,
                    Roles = [StateRole.Recommended, StateRole.WindowsDefault],
                    IsFallback = true,
                    Set = new() { ["MUIVerb"] = StateValue.Absent },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\05CreateRestorePoint]

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\CreateRestorePoint]

""")]
                }
            ]
        },
        new()
        {
            Id = "context-menu-disk-cleanup",
            UiParentId = "context-menu-repair-menu",
            Display = new Display { Name = LocKey.Setting.ContextMenuDiskCleanup.Name, Description = LocKey.Setting.ContextMenuDiskCleanup.Description, GroupName = LocKey.SettingGroup.RepairAndMaintenance, Icon = FluentIcons.Broom, AddedInVersion = "26.11.10", IsSubjectivePreference = true },
            Targets =
            [
                new RegTarget("MUIVerb", ["HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\Directory\\Background\\shell\\RepairAndMaintenance\\shell\\06DiskCleanup"], "MUIVerb", Microsoft.Win32.RegistryValueKind.String)
            ],
            States =
            [
                new()
                {
                    // Disk-cleanup Enabled: a two-item submenu. "Open Disk Cleanup" runs
                    // cleanmgr.exe without elevation. "Delete temporary files" is elevated and
                    // recursively removes everything under the user's TEMP folder and under
                    // %SystemRoot%\Temp. -ErrorAction SilentlyContinue lets each Remove-Item pass
                    // files that are in use instead of stopping at the first one. The success text
                    // prints regardless of how many items were left behind. In the .reg text,
                    // $env:TEMP\\* stores a single backslash, so PowerShell receives $env:TEMP\*.
                    Label = LocKey.Common.Enabled,
                    Links = [new Link("context-menu-classic", LinkKind.Requires, LocKey.Common.Enabled), new Link("context-menu-repair-menu", LinkKind.Requires, LocKey.Common.Enabled)],
                    Set = new() { ["MUIVerb"] = StateValue.Of("Disk Cleanup") },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\DiskCleanup]

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\06DiskCleanup]
"MUIVerb"="Disk Cleanup"
"Icon"="cleanmgr.exe"
"SubCommands"=""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\06DiskCleanup\shell\001menu]
"MUIVerb"="Open Disk Cleanup"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\06DiskCleanup\shell\001menu\command]
@="cleanmgr.exe"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\06DiskCleanup\shell\002menu]
"HasLUAShield"=""
"MUIVerb"="Delete temporary files"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\06DiskCleanup\shell\002menu\command]
@="PowerShell -ExecutionPolicy Bypass -windowstyle hidden -command \"Start-Process PowerShell -ArgumentList '-NoExit -ExecutionPolicy Bypass -Command Remove-Item $env:TEMP\\* -Recurse -Force -ErrorAction SilentlyContinue; Remove-Item $env:SystemRoot\\Temp\\* -Recurse -Force -ErrorAction SilentlyContinue; Write-Host ''Temporary files cleaned.''' -Verb runAs\""

""")]
                },
                new()
                {
                    Label = LocKey.Common.Disabled,
                    Roles = [StateRole.Recommended, StateRole.WindowsDefault],
                    IsFallback = true,
                    Set = new() { ["MUIVerb"] = StateValue.Absent },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\06DiskCleanup]

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\DiskCleanup]

""")]
                }
            ]
        },
        new()
        {
            Id = "context-menu-optimize-drives",
            UiParentId = "context-menu-repair-menu",
            Display = new Display { Name = LocKey.Setting.ContextMenuOptimizeDrives.Name, Description = LocKey.Setting.ContextMenuOptimizeDrives.Description, GroupName = LocKey.SettingGroup.RepairAndMaintenance, Icon = FluentIcons.TopSpeed, AddedInVersion = "26.11.10", IsSubjectivePreference = true },
            Targets =
            [
                new RegTarget("MUIVerb", ["HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\Directory\\Background\\shell\\RepairAndMaintenance\\shell\\07OptimizeDrives"], "MUIVerb", Microsoft.Win32.RegistryValueKind.String)
            ],
            States =
            [
                new()
                {
                    // Optimize-drives Enabled: a single item whose command is just dfrgui.exe,
                    // found by name, with no HasLUAShield. It sits under 07OptimizeDrives, and the
                    // numeric prefix keeps it seventh among the repair children, which run from
                    // 01RepairWindows to 09RebuildIconCache. As with its siblings, the effect
                    // first removes a same-named key directly under Directory\Background\shell.
                    // Disabled removes both that key and the nested one, so turning it off leaves
                    // neither copy behind.
                    Label = LocKey.Common.Enabled,
                    Links = [new Link("context-menu-classic", LinkKind.Requires, LocKey.Common.Enabled), new Link("context-menu-repair-menu", LinkKind.Requires, LocKey.Common.Enabled)],
                    Set = new() { ["MUIVerb"] = StateValue.Of("Optimize Drives") },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\OptimizeDrives]

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\07OptimizeDrives]
"MUIVerb"="Optimize Drives"
"Icon"="dfrgui.exe"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\07OptimizeDrives\command]
@="dfrgui.exe"

""")]
                },
                new()
                {
                    Label = LocKey.Common.Disabled,
                    Roles = [StateRole.Recommended, StateRole.WindowsDefault],
                    IsFallback = true,
                    Set = new() { ["MUIVerb"] = StateValue.Absent },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\07OptimizeDrives]

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\OptimizeDrives]

""")]
                }
            ]
        },
        new()
        {
            Id = "context-menu-memory-diagnostic",
            UiParentId = "context-menu-repair-menu",
            Display = new Display { Name = LocKey.Setting.ContextMenuMemoryDiagnostic.Name, Description = LocKey.Setting.ContextMenuMemoryDiagnostic.Description, GroupName = LocKey.SettingGroup.RepairAndMaintenance, Icon = FluentIcons.Ram, AddedInVersion = "26.11.10", IsSubjectivePreference = true },
            Targets =
            [
                new RegTarget("MUIVerb", ["HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\Directory\\Background\\shell\\RepairAndMaintenance\\shell\\08MemoryDiagnostic"], "MUIVerb", Microsoft.Win32.RegistryValueKind.String)
            ],
            States =
            [
                new()
                {
                    // Memory-diagnostic Enabled: a single item launching mdsched.exe. Unlike the
                    // optimize-drives item, it sets HasLUAShield, so the menu shows the shield
                    // icon, even though the command itself is not wrapped in a runAs call. The
                    // target is the MUIVerb of 08MemoryDiagnostic, and the Set string "Windows
                    // Memory Diagnostic" equals what the effect writes there. If the visible label
                    // is reworded in the .reg text, the Set string has to follow it.
                    Label = LocKey.Common.Enabled,
                    Links = [new Link("context-menu-classic", LinkKind.Requires, LocKey.Common.Enabled), new Link("context-menu-repair-menu", LinkKind.Requires, LocKey.Common.Enabled)],
                    Set = new() { ["MUIVerb"] = StateValue.Of("Windows Memory Diagnostic") },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\MemoryDiagnostic]

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\08MemoryDiagnostic]
"MUIVerb"="Windows Memory Diagnostic"
"Icon"="mdsched.exe"
"HasLUAShield"=""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\08MemoryDiagnostic\command]
@="mdsched.exe"

""")]
                },
                new()
                {
                    Label = LocKey.Common.Disabled,
                    Roles = [StateRole.Recommended, StateRole.WindowsDefault],
                    IsFallback = true,
                    Set = new() { ["MUIVerb"] = StateValue.Absent },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\08MemoryDiagnostic]

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\MemoryDiagnostic]

""")]
                }
            ]
        },
        new()
        {
            Id = "context-menu-icon-cache",
            UiParentId = "context-menu-repair-menu",
            Display = new Display { Name = LocKey.Setting.ContextMenuIconCache.Name, Description = LocKey.Setting.ContextMenuIconCache.Description, GroupName = LocKey.SettingGroup.RepairAndMaintenance, Icon = FluentIcons.ArrowSync, AddedInVersion = "26.11.10", IsSubjectivePreference = true },
            Targets =
            [
                new RegTarget("MUIVerb", ["HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\Directory\\Background\\shell\\RepairAndMaintenance\\shell\\09RebuildIconCache"], "MUIVerb", Microsoft.Win32.RegistryValueKind.String)
            ],
            States =
            [
                new()
                {
                    // Icon-cache Enabled: the command force-stops every explorer process and waits
                    // up to five seconds for them to exit. It then deletes IconCache.db and the
                    // Explorer *cache_*.db files under LOCALAPPDATA and sleeps two seconds.
                    // Finally, it starts explorer only if none is running, because Explorer may
                    // already have relaunched itself. Deletion errors are silenced, so files that
                    // are still locked are skipped rather than stopping the script. The item has
                    // no shield or runAs, since everything it touches is in the current user's
                    // profile and processes.
                    Label = LocKey.Common.Enabled,
                    Links = [new Link("context-menu-classic", LinkKind.Requires, LocKey.Common.Enabled), new Link("context-menu-repair-menu", LinkKind.Requires, LocKey.Common.Enabled)],
                    Set = new() { ["MUIVerb"] = StateValue.Of("Rebuild Icon Cache") },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RebuildIconCache]

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\09RebuildIconCache]
"MUIVerb"="Rebuild Icon Cache"
"Icon"="imageres.dll,-1401"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\09RebuildIconCache\command]
@="PowerShell -ExecutionPolicy Bypass -windowstyle hidden -command \"$p=Get-Process explorer -ErrorAction SilentlyContinue; $p | Stop-Process -Force; $p | Wait-Process -Timeout 5 -ErrorAction SilentlyContinue; Remove-Item $env:LOCALAPPDATA\\IconCache.db -Force -ErrorAction SilentlyContinue; Remove-Item $env:LOCALAPPDATA\\Microsoft\\Windows\\Explorer\\*cache_*.db -Force -ErrorAction SilentlyContinue; Start-Sleep 2; if (-not (Get-Process explorer -ErrorAction SilentlyContinue)) { Start-Process explorer }\""

""")]
                },
                new()
                {
                    Label = LocKey.Common.Disabled,
                    Roles = [StateRole.Recommended, StateRole.WindowsDefault],
                    IsFallback = true,
                    Set = new() { ["MUIVerb"] = StateValue.Absent },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance\shell\09RebuildIconCache]

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RebuildIconCache]

""")]
                }
            ]
        },
        new()
        {
            Id = "context-menu-troubleshooting-menu",
            Display = new Display { Name = LocKey.Setting.ContextMenuTroubleshootingMenu.Name, Description = LocKey.Setting.ContextMenuTroubleshootingMenu.Description, GroupName = LocKey.SettingGroup.Troubleshooting, Icon = FluentIcons.Stethoscope, AddedInVersion = "26.11.10", IsSubjectivePreference = true },
            Targets =
            [
                new RegTarget("MUIVerb", ["HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\Directory\\Background\\shell\\Troubleshooting"], "MUIVerb", Microsoft.Win32.RegistryValueKind.String)
            ],
            States =
            [
                new()
                {
                    // Troubleshooting-menu Enabled: mirrors the repair menu by creating an empty
                    // cascading parent on folder backgrounds at Position Bottom, and it requires
                    // the classic menu. Its seven child settings write under Troubleshooting\shell
                    // and each requires this state. Disabled deletes the whole Troubleshooting
                    // key, children included. Its Controls map lists each of the seven children
                    // with the Disabled label, matching the nine-entry map on the repair menu. A
                    // child added later belongs in that map too, or it would lose its key with the
                    // parent without being listed.
                    Label = LocKey.Common.Enabled,
                    Links = [new Link("context-menu-classic", LinkKind.Requires, LocKey.Common.Enabled)],
                    Set = new() { ["MUIVerb"] = StateValue.Of("Troubleshooting") },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting]
"MUIVerb"="Troubleshooting"
"Icon"="msconfig.exe"
"Position"="Bottom"
"SubCommands"=""

""")]
                },
                new()
                {
                    Label = LocKey.Common.Disabled,
                    Roles = [StateRole.Recommended, StateRole.WindowsDefault],
                    IsFallback = true,
                    Set = new() { ["MUIVerb"] = StateValue.Absent },
                    Controls = new()
                    {
                        ["context-menu-restart-explorer"] = LocKey.Common.Disabled,
                        ["context-menu-restart-into"]     = LocKey.Common.Disabled,
                        ["context-menu-network"]          = LocKey.Common.Disabled,
                        ["context-menu-end-frozen-apps"]  = LocKey.Common.Disabled,
                        ["context-menu-store-reset"]      = LocKey.Common.Disabled,
                        ["context-menu-reliability-monitor"] = LocKey.Common.Disabled,
                        ["context-menu-battery-report"]   = LocKey.Common.Disabled,
                    },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting]

""")]
                }
            ]
        },
        new()
        {
            Id = "context-menu-restart-explorer",
            UiParentId = "context-menu-troubleshooting-menu",
            Display = new Display { Name = LocKey.Setting.ContextMenuRestartExplorer.Name, Description = LocKey.Setting.ContextMenuRestartExplorer.Description, GroupName = LocKey.SettingGroup.Troubleshooting, Icon = FluentIcons.FolderSync, AddedInVersion = "26.11.10", IsSubjectivePreference = true },
            Targets =
            [
                new RegTarget("MUIVerb", ["HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\Directory\\Background\\shell\\Troubleshooting\\shell\\01RestartExplorer"], "MUIVerb", Microsoft.Win32.RegistryValueKind.String)
            ],
            States =
            [
                new()
                {
                    // Restart-explorer Enabled: uses the same stop, wait, sleep and
                    // conditional-start sequence as the icon-cache command, without the deletes.
                    // That means Stop-Process -Force, Wait-Process capped at five seconds,
                    // Start-Sleep 2, then Start-Process explorer only when no explorer process is
                    // found. Example: if Explorer relaunches itself within those two seconds,
                    // Get-Process finds it and nothing more is started; otherwise exactly one new
                    // instance starts. The command runs in a hidden PowerShell window without
                    // elevation.
                    Label = LocKey.Common.Enabled,
                    Links = [new Link("context-menu-classic", LinkKind.Requires, LocKey.Common.Enabled), new Link("context-menu-troubleshooting-menu", LinkKind.Requires, LocKey.Common.Enabled)],
                    Set = new() { ["MUIVerb"] = StateValue.Of("Restart Explorer") },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RestartExplorer]

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\01RestartExplorer]
"MUIVerb"="Restart Explorer"
"Icon"="explorer.exe"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\01RestartExplorer\command]
@="PowerShell -ExecutionPolicy Bypass -windowstyle hidden -command \"$p=Get-Process explorer -ErrorAction SilentlyContinue; $p | Stop-Process -Force; $p | Wait-Process -Timeout 5 -ErrorAction SilentlyContinue; Start-Sleep 2; if (-not (Get-Process explorer -ErrorAction SilentlyContinue)) { Start-Process explorer }\""

""")]
                },
                new()
                {
                    Label = LocKey.Common.Disabled,
                    Roles = [StateRole.Recommended, StateRole.WindowsDefault],
                    IsFallback = true,
                    Set = new() { ["MUIVerb"] = StateValue.Absent },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\01RestartExplorer]

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RestartExplorer]

""")]
                }
            ]
        },
        new()
        {
            Id = "context-menu-restart-into",
            UiParentId = "context-menu-troubleshooting-menu",
            Display = new Display { Name = LocKey.Setting.ContextMenuRestartInto.Name, Description = LocKey.Setting.ContextMenuRestartInto.Description, GroupName = LocKey.SettingGroup.Troubleshooting, Icon = FluentIcons.ArrowClockwise, AddedInVersion = "26.11.10", IsSubjectivePreference = true },
            Targets =
            [
                new RegTarget("MUIVerb", ["HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\Directory\\Background\\shell\\Troubleshooting\\shell\\02RestartInto"], "MUIVerb", Microsoft.Win32.RegistryValueKind.String)
            ],
            States =
            [
                new()
                {
                    // Restart-into Enabled: each of the four items runs an elevated cmd that first
                    // asks with choice /c YN. Choice sets errorlevel 1 for Y and 2 for N, and "if
                    // not errorlevel 2" is true only below 2, so the action runs on Y alone.
                    // Example: pressing N gives errorlevel 2, and /c closes the window with
                    // nothing done. shutdown /r /o restarts into advanced startup and /fw into
                    // firmware settings. The Safe Mode item sets safeboot minimal through bcdedit,
                    // and the normal-mode item deletes that value. "|| pause" holds the window
                    // when the chain fails.
                    Label = LocKey.Common.Enabled,
                    Links = [new Link("context-menu-classic", LinkKind.Requires, LocKey.Common.Enabled), new Link("context-menu-troubleshooting-menu", LinkKind.Requires, LocKey.Common.Enabled)],
                    Set = new() { ["MUIVerb"] = StateValue.Of("Restart Into") },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RestartInto]

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\02RestartInto]
"MUIVerb"="Restart Into"
"Icon"="shell32.dll,-27"
"SubCommands"=""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\02RestartInto\shell\001menu]
"HasLUAShield"=""
"MUIVerb"="Advanced startup"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\02RestartInto\shell\001menu\command]
@="PowerShell -ExecutionPolicy Bypass -windowstyle hidden -command \"Start-Process cmd -ArgumentList '/s,/c, choice /c YN /m \\\"Restart into Advanced startup now\\\" & if not errorlevel 2 (shutdown /r /o /t 0 || pause)' -Verb runAs\""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\02RestartInto\shell\002menu]
"HasLUAShield"=""
"MUIVerb"="UEFI firmware settings"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\02RestartInto\shell\002menu\command]
@="PowerShell -ExecutionPolicy Bypass -windowstyle hidden -command \"Start-Process cmd -ArgumentList '/s,/c, choice /c YN /m \\\"Restart into the UEFI firmware settings now\\\" & if not errorlevel 2 (shutdown /r /fw /t 0 || pause)' -Verb runAs\""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\02RestartInto\shell\003menu]
"HasLUAShield"=""
"MUIVerb"="Safe Mode"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\02RestartInto\shell\003menu\command]
@="PowerShell -ExecutionPolicy Bypass -windowstyle hidden -command \"Start-Process cmd -ArgumentList '/s,/c, choice /c YN /m \\\"Restart into Safe Mode now\\\" & if not errorlevel 2 (bcdedit /set {current} safeboot minimal && shutdown /r /t 0 || pause)' -Verb runAs\""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\02RestartInto\shell\004menu]
"HasLUAShield"=""
"MUIVerb"="Normal mode (leave Safe Mode)"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\02RestartInto\shell\004menu\command]
@="PowerShell -ExecutionPolicy Bypass -windowstyle hidden -command \"Start-Process cmd -ArgumentList '/s,/c, choice /c YN /m \\\"Turn off Safe Mode and restart now\\\" & if not errorlevel 2 (bcdedit /deletevalue {current} safeboot && shutdown /r /t 0 || pause)' -Verb runAs\""

""")]
                },
                new()
                {
                    Label = LocKey.Common.Disabled,
                    Roles = [StateRole.Recommended, StateRole.WindowsDefault],
                    IsFallback = true,
                    Set = new() { ["MUIVerb"] = StateValue.Absent },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\02RestartInto]

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RestartInto]

""")]
                }
            ]
        },
        new()
        {
            Id = "context-menu-network",
            UiParentId = "context-menu-troubleshooting-menu",
            Display = new Display { Name = LocKey.Setting.ContextMenuNetwork.Name, Description = LocKey.Setting.ContextMenuNetwork.Description, GroupName = LocKey.SettingGroup.Troubleshooting, Icon = FluentIcons.NetworkCheck, AddedInVersion = "26.11.10", IsSubjectivePreference = true },
            Targets =
            [
                new RegTarget("MUIVerb", ["HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\Directory\\Background\\shell\\Troubleshooting\\shell\\03NetworkTools"], "MUIVerb", Microsoft.Win32.RegistryValueKind.String)
            ],
            States =
            [
                new()
                {
                    // Network Enabled: four elevated items, each in a cmd window that /k keeps
                    // open so the output can be read. They run ipconfig /flushdns, ipconfig
                    // /release followed by ipconfig /renew, netsh winsock reset, and netsh int ip
                    // reset. In the renew item, & runs /renew even when /release reports an error.
                    // As with the other troubleshooting children, Enabled needs both the classic
                    // menu and the troubleshooting parent. The effect also removes a legacy
                    // top-level NetworkTools key before writing 03NetworkTools under the parent.
                    Label = LocKey.Common.Enabled,
                    Links = [new Link("context-menu-classic", LinkKind.Requires, LocKey.Common.Enabled), new Link("context-menu-troubleshooting-menu", LinkKind.Requires, LocKey.Common.Enabled)],
                    Set = new() { ["MUIVerb"] = StateValue.Of("Network") },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\NetworkTools]

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\03NetworkTools]
"MUIVerb"="Network"
"Icon"="shell32.dll,-18"
"SubCommands"=""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\03NetworkTools\shell\001menu]
"HasLUAShield"=""
"MUIVerb"="Flush DNS cache"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\03NetworkTools\shell\001menu\command]
@="PowerShell -ExecutionPolicy Bypass -windowstyle hidden -command \"Start-Process cmd -ArgumentList '/s,/k, ipconfig /flushdns' -Verb runAs\""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\03NetworkTools\shell\002menu]
"HasLUAShield"=""
"MUIVerb"="Renew IP address"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\03NetworkTools\shell\002menu\command]
@="PowerShell -ExecutionPolicy Bypass -windowstyle hidden -command \"Start-Process cmd -ArgumentList '/s,/k, ipconfig /release & ipconfig /renew' -Verb runAs\""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\03NetworkTools\shell\003menu]
"HasLUAShield"=""
"MUIVerb"="Reset Winsock"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\03NetworkTools\shell\003menu\command]
@="PowerShell -ExecutionPolicy Bypass -windowstyle hidden -command \"Start-Process cmd -ArgumentList '/s,/k, netsh winsock reset' -Verb runAs\""

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\03NetworkTools\shell\004menu]
"HasLUAShield"=""
"MUIVerb"="Reset TCP/IP"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\03NetworkTools\shell\004menu\command]
@="PowerShell -ExecutionPolicy Bypass -windowstyle hidden -command \"Start-Process cmd -ArgumentList '/s,/k, netsh int ip reset' -Verb runAs\""

""")]
                },
                new()
                {
                    Label = LocKey.Common.Disabled,
                    Roles = [StateRole.Recommended, StateRole.WindowsDefault],
                    IsFallback = true,
                    Set = new() { ["MUIVerb"] = StateValue.Absent },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\03NetworkTools]

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\NetworkTools]

""")]
                }
            ]
        },
        new()
        {
            Id = "context-menu-end-frozen-apps",
            UiParentId = "context-menu-troubleshooting-menu",
            Display = new Display { Name = LocKey.Setting.ContextMenuEndFrozenApps.Name, Description = LocKey.Setting.ContextMenuEndFrozenApps.Description, GroupName = LocKey.SettingGroup.Troubleshooting, Icon = FluentIcons.DismissCircle, AddedInVersion = "26.11.10", IsSubjectivePreference = true },
            Targets =
            [
                new RegTarget("MUIVerb", ["HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\Directory\\Background\\shell\\Troubleshooting\\shell\\04EndFrozenApps"], "MUIVerb", Microsoft.Win32.RegistryValueKind.String)
            ],
            States =
            [
                new()
                {
                    // End-frozen-apps Enabled: the command runs cmd /k taskkill /f /fi "status eq
                    // not responding". That force-ends each process the filter reports as not
                    // responding and leaves the window open with taskkill's report. The command
                    // has no shield and no runAs, so it runs with the rights of the user who
                    // clicked it. In the .reg text, \" stores a plain double quote, so cmd
                    // receives the filter quoted as a single argument.
                    Label = LocKey.Common.Enabled,
                    Links = [new Link("context-menu-classic", LinkKind.Requires, LocKey.Common.Enabled), new Link("context-menu-troubleshooting-menu", LinkKind.Requires, LocKey.Common.Enabled)],
                    Set = new() { ["MUIVerb"] = StateValue.Of("End Apps Not Responding") },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\EndFrozenApps]

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\04EndFrozenApps]
"MUIVerb"="End Apps Not Responding"
"Icon"="taskmgr.exe"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\04EndFrozenApps\command]
@="cmd /k taskkill /f /fi \"status eq not responding\""

""")]
                },
                new()
                {
                    Label = LocKey.Common.Disabled,
                    Roles = [StateRole.Recommended, StateRole.WindowsDefault],
                    IsFallback = true,
                    Set = new() { ["MUIVerb"] = StateValue.Absent },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\04EndFrozenApps]

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\EndFrozenApps]

""")]
                }
            ]
        },
        new()
        {
            Id = "context-menu-store-reset",
            UiParentId = "context-menu-troubleshooting-menu",
            Display = new Display { Name = LocKey.Setting.ContextMenuStoreReset.Name, Description = LocKey.Setting.ContextMenuStoreReset.Description, GroupName = LocKey.SettingGroup.Troubleshooting, Icon = FluentIcons.BuildingShop, AddedInVersion = "26.11.10", IsSubjectivePreference = true },
            Targets =
            [
                new RegTarget("MUIVerb", ["HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\Directory\\Background\\shell\\Troubleshooting\\shell\\05ResetStoreCache"], "MUIVerb", Microsoft.Win32.RegistryValueKind.String)
            ],
            States =
            [
                new()
                {
                    // Store-reset Enabled: a single item whose command is wsreset.exe with no
                    // arguments and no elevation marker, and the same file name serves as the icon
                    // source. Like the other troubleshooting children, Enabled needs the classic
                    // menu and the troubleshooting parent. The effect clears a legacy top-level
                    // ResetStoreCache key before writing 05ResetStoreCache under the parent, and
                    // Disabled deletes both, so no copy survives turning it off.
                    Label = LocKey.Common.Enabled,
                    Links = [new Link("context-menu-classic", LinkKind.Requires, LocKey.Common.Enabled), new Link("context-menu-troubleshooting-menu", LinkKind.Requires, LocKey.Common.Enabled)],
                    Set = new() { ["MUIVerb"] = StateValue.Of("Reset Microsoft Store Cache") },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\ResetStoreCache]

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\05ResetStoreCache]
"MUIVerb"="Reset Microsoft Store Cache"
"Icon"="wsreset.exe"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\05ResetStoreCache\command]
@="wsreset.exe"

""")]
                },
                new()
                {
                    Label = LocKey.Common.Disabled,
                    Roles = [StateRole.Recommended, StateRole.WindowsDefault],
                    IsFallback = true,
                    Set = new() { ["MUIVerb"] = StateValue.Absent },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\05ResetStoreCache]

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\ResetStoreCache]

""")]
                }
            ]
        },
        new()
        {
            Id = "context-menu-reliability-monitor",
            UiParentId = "context-menu-troubleshooting-menu",
            Display = new Display { Name = LocKey.Setting.ContextMenuReliabilityMonitor.Name, Description = LocKey.Setting.ContextMenuReliabilityMonitor.Description, GroupName = LocKey.SettingGroup.Troubleshooting, Icon = FluentIcons.DataLine, AddedInVersion = "26.11.10", IsSubjectivePreference = true },
            Targets =
            [
                new RegTarget("MUIVerb", ["HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\Directory\\Background\\shell\\Troubleshooting\\shell\\06ReliabilityMonitor"], "MUIVerb", Microsoft.Win32.RegistryValueKind.String)
            ],
            States =
            [
                new()
                {
                    // Reliability-monitor Enabled: a single item that opens perfmon.exe with the
                    // /rel switch, without elevation, using perfmon.exe as its icon. Its key,
                    // 06ReliabilityMonitor, sits sixth under Troubleshooting\shell by prefix.
                    // Enabled writes MUIVerb "Reliability Monitor", matching its Set string.
                    // Disabled removes both the nested key and the legacy top-level
                    // ReliabilityMonitor key, and expects MUIVerb Absent.
                    Label = LocKey.Common.Enabled,
                    Links = [new Link("context-menu-classic", LinkKind.Requires, LocKey.Common.Enabled), new Link("context-menu-troubleshooting-menu", LinkKind.Requires, LocKey.Common.Enabled)],
                    Set = new() { ["MUIVerb"] = StateValue.Of("Reliability Monitor") },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\ReliabilityMonitor]

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\06ReliabilityMonitor]
"MUIVerb"="Reliability Monitor"
"Icon"="perfmon.exe"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\06ReliabilityMonitor\command]
@="perfmon.exe /rel"

""")]
                },
                new()
                {
                    Label = LocKey.Common.Disabled,
                    Roles = [StateRole.Recommended, StateRole.WindowsDefault],
                    IsFallback = true,
                    Set = new() { ["MUIVerb"] = StateValue.Absent },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\06ReliabilityMonitor]

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\ReliabilityMonitor]

""")]
                }
            ]
        },
        new()
        {
            Id = "context-menu-battery-report",
            UiParentId = "context-menu-troubleshooting-menu",
            Display = new Display { Name = LocKey.Setting.ContextMenuBatteryReport.Name, Description = LocKey.Setting.ContextMenuBatteryReport.Description, GroupName = LocKey.SettingGroup.Troubleshooting, Icon = FluentIcons.BatteryCharge, AddedInVersion = "26.11.10", IsSubjectivePreference = true },
            Availability = new Availability { Hardware = [HardwareRequirement.Battery] },
            Targets =
            [
                new RegTarget("MUIVerb", ["HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\Directory\\Background\\shell\\Troubleshooting\\shell\\07BatteryReport"], "MUIVerb", Microsoft.Win32.RegistryValueKind.String)
            ],
            States =
            [
                new()
                {
                    // Battery-report Enabled: this is the only setting in the list with a Hardware
                    // requirement, Battery, so its availability depends on the machine as well as
                    // on its Links. The command writes the report with powercfg /batteryreport to
                    // battery-report.html in TEMP, replacing any earlier file of that name.
                    // Start-Process then opens it, handing the .html file to whatever program is
                    // registered for that type. The two steps are joined by ;, so the open runs
                    // even when powercfg fails. The 07 prefix keeps the item last under the
                    // troubleshooting parent.
                    Label = LocKey.Common.Enabled,
                    Links = [new Link("context-menu-classic", LinkKind.Requires, LocKey.Common.Enabled), new Link("context-menu-troubleshooting-menu", LinkKind.Requires, LocKey.Common.Enabled)],
                    Set = new() { ["MUIVerb"] = StateValue.Of("Battery Report") },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\BatteryReport]

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\07BatteryReport]
"MUIVerb"="Battery Report"
"Icon"="powercfg.cpl"

[HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\07BatteryReport\command]
@="PowerShell -ExecutionPolicy Bypass -windowstyle hidden -command \"powercfg /batteryreport /output $env:TEMP\\battery-report.html; Start-Process $env:TEMP\\battery-report.html\""

""")]
                },
                new()
                {
                    Label = LocKey.Common.Disabled,
                    Roles = [StateRole.Recommended, StateRole.WindowsDefault],
                    IsFallback = true,
                    Set = new() { ["MUIVerb"] = StateValue.Absent },
                    Effects = [new RegContentEffect("""
Windows Registry Editor Version 5.00

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\Troubleshooting\shell\07BatteryReport]

[-HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\BatteryReport]

""")]
                }
            ]
        },
    ];
}
