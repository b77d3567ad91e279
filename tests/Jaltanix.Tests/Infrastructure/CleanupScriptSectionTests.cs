/*
 * Checks the PowerShell text CleanupScriptSection emits for post-setup cleanup: a script written
 * to disk, a scheduled task registered to run it, and only the cleanup steps that
 * ImageCleanupOptions turns on.
 */
using System.Text;
using Jaltanix.Core.Features.WimUtil.Models;
using Jaltanix.Infrastructure.Features.Autounattend.ScriptSections;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class CleanupScriptSectionTests
{
    [Fact]
    public void The_task_script_clears_only_what_was_chosen_after_component_cleanup()
    {
        var sb = new StringBuilder();
        // ResetBase and ServicingLogs are on, so the DISM reset and the CBS cab removal must
        // appear, while the update download folder and temp paths must not.
        CleanupScriptSection.AppendCleanupTask(sb, new ImageCleanupOptions(ResetBase: true, DownloadedUpdates: false,
            ServicingLogs: true, TempFiles: false, CrashReports: false), "  ");
        var script = sb.ToString();

        Assert.Contains(@"Set-Content -LiteralPath 'C:\ProgramData\Jaltanix\Unattend\Scripts\JaltanixCleanup.ps1'", script);
        Assert.Contains("Register-ScheduledTask -TaskName 'JaltanixCleanup'", script);
        Assert.Contains("/StartComponentCleanup /ResetBase", script);
        Assert.Contains(@"C:\Windows\Logs\CBS\*.cab", script);
        Assert.DoesNotContain("SoftwareDistribution", script);
        Assert.DoesNotContain(@"C:\Windows\Temp", script);
        // The task removes itself only after DISM succeeded.
        Assert.True(script.IndexOf("-notin 0, 3010", StringComparison.Ordinal)
            < script.IndexOf("Unregister-ScheduledTask", StringComparison.Ordinal));
    }
}
