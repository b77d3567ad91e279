using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Infrastructure.Features.SoftwareApps.Services.WinGet.Utilities;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class WinGetOutputStreamTests
{
    private sealed class Strings : ILocalizationService
    {
        public event EventHandler? LanguageChanged { add { } remove { } }
        public string GetString(string key, params object?[] args) => args.Length == 0 ? key : $"{key}({string.Join(",", args)})";
        public bool HasString(string key) => true;
        public void SetLanguage(string language) { }
        public void KeepOnly(IReadOnlyCollection<string> prefixes) { }
    }

    private sealed class Task : ITaskProgressService
    {
        internal readonly List<TaskProgressDetail> Details = [];
        public bool IsTaskRunning => true;
        public void UpdateDetailedProgress(TaskProgressDetail detail) => Details.Add(detail);
        public CancellationTokenSource StartTask(string taskName, bool isIndeterminate) => throw new NotSupportedException();
        public IProgress<TaskProgressDetail> CreateDetailedProgress() => throw new NotSupportedException();
        public bool ConsumeSkipNextRequest() => throw new NotSupportedException();
        public void CompleteTask() => throw new NotSupportedException();
        public void CancelTask() => throw new NotSupportedException();
        public void FailTask() => throw new NotSupportedException();
    }

    [Fact]
    public void Output_lines_become_phase_weighted_progress_and_terminal_text()
    {
        var task = new Task();
        var log = new FakeLog();
        var stream = new WinGetOutputStream(WinGetOperation.Install, "7-Zip", task, new Strings(), log);

        stream.HandleOutputLine("Found 7-Zip [7zip.7zip] Version 24.09");
        var found = Assert.Single(task.Details);
        Assert.Equal("Progress_WinGet_FoundPackage(7-Zip)", found.StatusText);
        Assert.Equal(30, found.Progress);
        Assert.Equal("Progress_WinGetLine_Found(7-Zip [7zip.7zip] Version 24.09)", found.TerminalOutput);

        // The download bar's own line is left to the percent parser.
        stream.HandleOutputLine("  \u2588\u2588\u2588\u2588\u2592\u2592  12.0 MB / 48.0 MB");
        Assert.Single(task.Details);

        // The deferred-registration line completes the install; completion is never throttled.
        stream.HandleOutputLine(WinGetOutputStream.RegistrationDeferredLine);
        Assert.True(stream.RegistrationDeferred);
        Assert.Equal(100, task.Details[^1].Progress);
        Assert.Equal("Progress_WinGet_InstalledSuccess(7-Zip)", task.Details[^1].StatusText);

        Assert.Equal(["Information: Progress_WinGetLine_Found(7-Zip [7zip.7zip] Version 24.09)"], log.Lines);
    }
}
