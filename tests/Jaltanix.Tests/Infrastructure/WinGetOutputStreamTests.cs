/*
 * Feeds WinGetOutputStream three winget install lines and checks what reaches the task-progress
 * fake and the log. The echoing localization renders each resource key with its argument as
 * "Key:arg", so the expected texts show which key was picked. A package-found line gives one
 * report at 30 percent, a download-bar line gives none, and the deferred-registration line
 * finishes at 100 with the success text.
 */
using Jaltanix.Infrastructure.Features.SoftwareApps.Services.WinGet.Utilities;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class WinGetOutputStreamTests
{
    [Fact]
    public void Output_lines_become_phase_weighted_progress_and_terminal_text()
    {
        var task = new FakeTaskProgress();
        var log = new FakeLog();
        var stream = new WinGetOutputStream(WinGetOperation.Install, "7-Zip", task, new EchoLocalization(), log);

        stream.HandleOutputLine("Found 7-Zip [7zip.7zip] Version 24.09");
        var found = Assert.Single(task.Reports);
        Assert.Equal("Progress_WinGet_FoundPackage:7-Zip", found.StatusText);
        // Finding the package is weighted at 30 of 100.
        Assert.Equal(30, found.Progress);
        Assert.Equal("Progress_WinGetLine_Found:7-Zip [7zip.7zip] Version 24.09", found.TerminalOutput);

        // The download bar's own line is left to the percent parser.
        stream.HandleOutputLine("  \u2588\u2588\u2588\u2588\u2592\u2592  12.0 MB / 48.0 MB");
        // Still one report: the bar line added nothing.
        Assert.Single(task.Reports);

        // The deferred-registration line completes the install; completion is never throttled.
        stream.HandleOutputLine(WinGetOutputStream.RegistrationDeferredLine);
        Assert.True(stream.RegistrationDeferred);
        Assert.Equal(100, task.Reports[^1].Progress);
        Assert.Equal("Progress_WinGet_InstalledSuccess:7-Zip", task.Reports[^1].StatusText);

        // Only the found line was logged, at Information level; the deferred-registration line
        // wrote no log entry.
        Assert.Equal(["Information: Progress_WinGetLine_Found:7-Zip [7zip.7zip] Version 24.09"], log.Lines);
    }
}
