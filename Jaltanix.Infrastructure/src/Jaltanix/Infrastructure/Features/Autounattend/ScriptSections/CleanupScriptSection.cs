/*
 * Builds a PowerShell script from ImageCleanupOptions and writes it, plus a startup-task
 * registration under the same TaskName, into the caller's StringBuilder. The script exits with
 * nothing done while updates are still staged or the app-removal task still exists. It unregisters
 * itself only after a full run, so an early exit leaves it registered for a later startup.
 */
using System.Text;

using Jaltanix.Core.Features.WimUtil.Models;

namespace Jaltanix.Infrastructure.Features.Autounattend.ScriptSections;

internal static class CleanupScriptSection
{
    /// <summary>
    /// The generated script repeats this name as literals in the wait loop and the unregister line,
    /// so a rename must change those too.
    /// </summary>
    internal const string TaskName = "JaltanixCleanup";

    /// <summary>Registers the startup cleanup task: once the staged Windows update has
    /// installed, it runs component cleanup, clears the selected files, unregisters itself, and
    /// deletes its own script.</summary>
    public static void AppendCleanupTask(StringBuilder sb, ImageCleanupOptions options, string indent)
    {
        EmbeddedScriptSection.AppendEmbeddedScript(sb, TaskName, ScriptContent(options), indent);
        EmbeddedScriptSection.AppendRegisterStartupTask(sb, TaskName, indent);
        sb.AppendLine();
    }

    private static string ScriptContent(ImageCleanupOptions options)
    {
        var script = new StringBuilder();

        script.AppendLine("# Frees disk space once the staged Windows update has installed, then deletes its own task and script.");
        // Exiting here, before the unregister line, keeps the task registered so that it runs
        // again on a later startup.
        script.AppendLine("if (Test-Path 'C:\\ProgramData\\Jaltanix\\Unattend\\Updates') { exit 0 }");
        script.AppendLine("if (Get-ScheduledTask -TaskPath '\\Jaltanix\\' -TaskName 'JaltanixRemoveAppsAfterUpdate' -ErrorAction SilentlyContinue) { exit 0 }");
        script.AppendLine("Start-Sleep -Seconds 60");
        // Waits for every other task under \Jaltanix\ to stop running; this task's own name is
        // excluded or the loop would never end.
        script.AppendLine("while (Get-ScheduledTask -TaskPath '\\Jaltanix\\' -ErrorAction SilentlyContinue | Where-Object { $_.TaskName -ne 'JaltanixCleanup' -and $_.State -eq 'Running' }) { Start-Sleep -Seconds 15 }");
        script.AppendLine(options.ResetBase
            ? "dism.exe /Online /Cleanup-Image /StartComponentCleanup /ResetBase | Out-Null"
            : "dism.exe /Online /Cleanup-Image /StartComponentCleanup | Out-Null");
        // 3010 is DISM's success-with-reboot-required code. Any other nonzero code stops before
        // the cleanup and unregister steps, so the task stays for a retry.
        script.AppendLine("if ($LASTEXITCODE -notin 0, 3010) { exit 1 }");
        if (options.DownloadedUpdates)
        {
            AppendClear(script, "C:\\Windows\\SoftwareDistribution\\Download\\*", recurse: true);
        }
        if (options.ServicingLogs)
        {
            // Without recurse, only .cab files directly in the CBS folder are removed; the logs
            // beside them stay.
            AppendClear(script, "C:\\Windows\\Logs\\CBS\\*.cab", recurse: false);
            AppendClear(script, "C:\\Windows\\Logs\\DISM\\*", recurse: true);
        }
        if (options.TempFiles)
        {
            AppendClear(script, "C:\\Windows\\Temp\\*", recurse: true);
        }
        if (options.CrashReports)
        {
            AppendClear(script, "C:\\ProgramData\\Microsoft\\Windows\\WER\\ReportArchive\\*", recurse: true);
            AppendClear(script, "C:\\ProgramData\\Microsoft\\Windows\\WER\\ReportQueue\\*", recurse: true);
        }
        script.AppendLine("Unregister-ScheduledTask -TaskName 'JaltanixCleanup' -TaskPath '\\Jaltanix\\' -Confirm:$false -ErrorAction SilentlyContinue");
        script.AppendLine("Remove-Item -Path $PSCommandPath -Force -ErrorAction SilentlyContinue");

        // Normalizing to "\n" makes the embedded script text identical whatever platform generates
        // it.
        return script.ToString().ReplaceLineEndings("\n");
    }

    private static void AppendClear(StringBuilder script, string path, bool recurse)
    {
        // The path goes inside a single-quoted PowerShell literal unchanged, so callers pass fixed
        // paths with no quote characters.
        script.AppendLine(recurse
            ? $"Remove-Item -Path '{path}' -Recurse -Force -ErrorAction SilentlyContinue"
            : $"Remove-Item -Path '{path}' -Force -ErrorAction SilentlyContinue");
    }
}
