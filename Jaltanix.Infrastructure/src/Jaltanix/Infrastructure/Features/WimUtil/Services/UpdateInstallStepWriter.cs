/*
 * Makes an unattend answer file install a staged Windows update at first logon. EnsureAsync does
 * nothing unless UpdateStaging finds a valid recorded .msu target. It then loads or creates
 * autounattend.xml, adds the install script as a script-file entry, and adds an extract command
 * under each specialize-pass Deployment component. It also adds a marker-tagged logon command
 * under each oobeSystem Shell-Setup component. The file is saved only when one of these changed
 * it. RemoveAsync deletes the marker-tagged commands and the script entry. The script itself
 * installs the recorded package with DISM, removes the staged folder and restarts.
 */
using System.Xml.Linq;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.WimUtil.Models;
using Jaltanix.Infrastructure.Features.Autounattend;

namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>
/// Adds the install-the-staged-update logon command, marker-tagged so it is added only once, plus the specialize-pass
/// extract command. The work is DISM against the running OS, so it runs as a first-logon command.
/// </summary>
internal sealed class UpdateInstallStepWriter : IUpdateInstallStepWriter
{
    /// <summary>
    /// Written as the command's Description. EnsureFirstLogonCommand looks for it to avoid adding a
    /// second copy, and RemoveAsync deletes every SynchronousCommand that carries it. Changing the
    /// text leaves commands written with the old text unmatched.
    /// </summary>
    internal const string Marker = "Install the staged Windows update and restart";
    /// <summary>
    /// The same path appears literally inside InstallCommand, so the two must change together.
    /// </summary>
    internal const string ScriptPath = @"C:\ProgramData\Jaltanix\Unattend\Scripts\Jaltanix-UpdateInstall.ps1";
    /// <summary>
    /// Runs the script hidden with the execution policy bypassed; the quoted -File path stays a
    /// single argument.
    /// </summary>
    internal const string InstallCommand = "powershell.exe -NoProfile -WindowStyle Hidden -ExecutionPolicy Bypass -File \"C:\\ProgramData\\Jaltanix\\Unattend\\Scripts\\Jaltanix-UpdateInstall.ps1\"";

    // DISM exit codes: 0 = installed, 3010 = installed, restart pending. Anything else is logged.
    // While DISM runs, a small Windows Forms window with no close box tells the user what is happening.
    internal const string InstallScript = """
# Installs the Windows update Jaltanix staged in C:\ProgramData\Jaltanix\Unattend\Updates, from the first logon
# commands of autounattend.xml. The target .msu is the one named in the record beside the folder; the others
# are its checkpoints, which DISM finds in the same folder, so only the target is passed.
# DISM exit codes: 0 installed, 3010 installed and restart pending. Anything else is logged.
# The Updates folder is removed and the PC restarts either way: Jaltanix's user customizations wait
# while that folder exists and run after this restart, so it restarts even with no target. Always exits 0.
$logs = 'C:\ProgramData\Jaltanix\Unattend\Logs'
$log = "$logs\Jaltanix-UpdateInstall.log"
$updates = 'C:\ProgramData\Jaltanix\Unattend\Updates'
$record = 'C:\ProgramData\Jaltanix\Unattend\Updates-target.txt'
$null = New-Item -Path $logs -ItemType Directory -Force
$name = "$(Get-Content $record -Raw -ErrorAction SilentlyContinue)".Trim()
$target = Get-ChildItem $updates -Filter *.msu -ErrorAction SilentlyContinue | Where-Object Name -eq $name
if (-not $target) {
    "No staged update to install $(Get-Date)" | Out-File $log
    Remove-Item $updates, $record -Recurse -Force -ErrorAction SilentlyContinue
    shutdown.exe /r /t 10
    exit 0
}
"Jaltanix update install started $(Get-Date) - $($target.Name)" | Out-File $log

# The child hides its own console: Start-Process -WindowStyle Hidden would also hide the form, since Windows
# applies the caller's show state to a process's first window (VM-tested).
$window = Start-Process powershell.exe -PassThru -ArgumentList '-NoProfile', '-WindowStyle', 'Hidden', '-EncodedCommand', ([Convert]::ToBase64String([Text.Encoding]::Unicode.GetBytes(@'
Add-Type -AssemblyName System.Windows.Forms, System.Drawing
$form = New-Object System.Windows.Forms.Form
$form.Text = 'Jaltanix'
$form.TopMost = $true
$form.ControlBox = $false
$form.FormBorderStyle = 'FixedDialog'
$form.StartPosition = 'CenterScreen'
$form.ClientSize = New-Object System.Drawing.Size(480, 120)
$label = New-Object System.Windows.Forms.Label
$label.Text = 'Installing Windows updates. This takes about 10 minutes and your PC will restart once. Please don''t turn it off.'
$label.Font = New-Object System.Drawing.Font('Segoe UI', 11)
$label.TextAlign = 'MiddleCenter'
$label.Dock = 'Fill'
$form.Controls.Add($label)
$form.ShowDialog() | Out-Null
'@)))

dism.exe /Online /Add-Package /PackagePath:"$($target.FullName)" /NoRestart /Quiet /LogPath:"$logs\Jaltanix-UpdateInstall-dism.log"
$exit = $LASTEXITCODE
"DISM exit code $exit" | Out-File $log -Append
if ($exit -notin 0, 3010) { 'The update did not install; see the DISM log' | Out-File $log -Append }

Stop-Process -Id $window.Id -Force
Remove-Item $updates, $record -Recurse -Force 2>&1 | Out-File $log -Append
shutdown.exe /r /t 10
exit 0

""";

    /// <summary>
    /// Element names use the answer-file namespace, and the action attribute uses the wcm
    /// namespace.
    /// </summary>
    private static readonly XNamespace Unattend = AutounattendDocument.Unattend;
    private static readonly XNamespace Wcm = AutounattendDocument.Wcm;

    private readonly IFileSystemService _files;
    private readonly ILogService _log;

    public UpdateInstallStepWriter(IFileSystemService files, ILogService log)
    {
        _files = files;
        _log = log;
    }

    /// <summary>
    /// Points the main overload at autounattend.xml in the root of the working folder.
    /// </summary>
    public Task<UpdateInstallStepResult> EnsureAsync(string workingDirectory, CancellationToken cancellationToken = default) =>
        EnsureAsync(_files.CombinePath(workingDirectory, "autounattend.xml"), workingDirectory, cancellationToken);

    public async Task<UpdateInstallStepResult> EnsureAsync(string xmlPath, string workingDirectory, CancellationToken cancellationToken = default)
    {
        // No file is read or written when there is no valid target. That covers a missing or empty
        // record, a name without .msu, or a named file absent from the Updates folder.
        if (!UpdateStaging.IsStaged(_files, workingDirectory))
            return UpdateInstallStepResult.NotStaged;

        // LoadAsync also reports whether the file already existed, which picks Added or
        // CreatedMinimal below.
        var (doc, root, existed) = await AnswerFileSteps.LoadAsync(_files, xmlPath, cancellationToken).ConfigureAwait(false);
        var changed = AnswerFileSteps.EnsureScriptFile(root, ScriptPath, InstallScript);
        // The component lists are materialized before elements are added under them, because LINQ
        // to XML queries are not stable while the tree changes. Using |= instead of || keeps every
        // component visited after one reports a change.
        foreach (var component in AnswerFileSteps.Components(root, "specialize", "Microsoft-Windows-Deployment").ToList())
            changed |= EnsureExtractCommand(component);
        foreach (var component in AnswerFileSteps.Components(root, "oobeSystem", "Microsoft-Windows-Shell-Setup").ToList())
            changed |= EnsureFirstLogonCommand(component);

        // Nothing was missing, so the file is not rewritten.
        if (!changed)
            return UpdateInstallStepResult.AlreadyPresent;
        await AnswerFileSteps.SaveAsync(_files, xmlPath, doc, cancellationToken).ConfigureAwait(false);

        // An existing file only gained steps. Otherwise the saved file holds nothing but these
        // steps.
        if (existed)
        {
            _log.LogInformation($"Added the update install step to {xmlPath}");
            return UpdateInstallStepResult.Added;
        }

        // No unattend on the media, so this produced one that does nothing but install the staged update.
        _log.LogInformation($"No autounattend.xml on the media; created an update-install-only one at {xmlPath}");
        return UpdateInstallStepResult.CreatedMinimal;
    }

    /// <summary>
    /// Returns false, creating nothing, when there is no answer file. It saves only if a
    /// marker-tagged command or the script entry was removed, and the specialize extract command is
    /// left in place.
    /// </summary>
    public async Task<bool> RemoveAsync(string workingDirectory, CancellationToken cancellationToken = default)
    {
        var xmlPath = _files.CombinePath(workingDirectory, "autounattend.xml");
        if (!_files.FileExists(xmlPath))
            return false;
        var (doc, root, _) = await AnswerFileSteps.LoadAsync(_files, xmlPath, cancellationToken).ConfigureAwait(false);
        // Matches SynchronousCommand elements anywhere in the file by their Description.
        var removed = AnswerFileSteps.RemoveCommands(root, Unattend + "SynchronousCommand", Marker);
        var removedFile = AnswerFileSteps.RemoveScriptFile(root, ScriptPath);
        if (removed == 0 && !removedFile)
            return false;
        await AnswerFileSteps.SaveAsync(_files, xmlPath, doc, cancellationToken).ConfigureAwait(false);
        _log.LogInformation($"Removed the step '{Marker}' from {xmlPath}");
        return true;
    }

    /// <summary>
    /// Reports a change by comparing the command count before and after the helper. NextOrder
    /// supplies the Order value the added command would take after the existing ones.
    /// </summary>
    private static bool EnsureExtractCommand(XElement component)
    {
        var runSync = AutounattendDocument.Child(component, "RunSynchronous");
        var existing = runSync.Elements(Unattend + "RunSynchronousCommand").ToList();
        var order = AnswerFileSteps.NextOrder(existing);
        AnswerFileSteps.AddExtractCommandIfMissing(runSync, existing, ref order);
        return runSync.Elements(Unattend + "RunSynchronousCommand").Count() != existing.Count;
    }

    /// <summary>
    /// Returns false when any logon command already carries the marker; the string cast turns a
    /// missing Description into null, which never matches.
    /// </summary>
    private static bool EnsureFirstLogonCommand(XElement component)
    {
        var logonCommands = AutounattendDocument.Child(component, "FirstLogonCommands");
        var existing = logonCommands.Elements(Unattend + "SynchronousCommand").ToList();
        if (existing.Any(c => (string?)c.Element(Unattend + "Description") == Marker))
            return false;

        // Appends the command after the existing ones, marked with wcm action "add" so a merge
        // treats it as new.
        logonCommands.Add(new XElement(Unattend + "SynchronousCommand",
            new XAttribute(Wcm + "action", "add"),
            new XElement(Unattend + "Order", AnswerFileSteps.NextOrder(existing)),
            new XElement(Unattend + "Description", Marker),
            new XElement(Unattend + "CommandLine", InstallCommand)));
        return true;
    }
}
