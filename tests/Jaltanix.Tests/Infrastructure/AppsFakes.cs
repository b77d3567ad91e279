using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.Tests.Infrastructure;

/// <summary>Records each run as "program arguments"; the exit code comes from the test.</summary>
internal sealed class FakeProcesses(Func<string, int>? exitCode = null) : IProcessExecutor
{
    internal readonly List<string> Runs = [];

    public Task<ProcessExecutionResult> ExecuteAsync(string command, string arguments, CancellationToken cancellationToken = default)
    {
        var run = $"{command} {arguments}";
        Runs.Add(run);
        return Task.FromResult(new ProcessExecutionResult(exitCode?.Invoke(run) ?? 0, string.Empty, string.Empty));
    }

    public Task<ProcessExecutionResult> ExecuteAsync(string command, string arguments, Action<string> onOutputLine, Action<string> onErrorLine,
        CancellationToken cancellationToken = default) => ExecuteAsync(command, arguments, cancellationToken);
}

/// <summary>Records the task's course: its start, the reports made to it, and how it ended.</summary>
internal sealed class FakeTaskProgress : ITaskProgressService, IProgress<TaskProgressDetail>
{
    internal readonly List<string> Events = [];
    internal readonly List<TaskProgressDetail> Reports = [];

    public bool IsTaskRunning { get; private set; }

    public CancellationTokenSource StartTask(string taskName, bool isIndeterminate)
    {
        IsTaskRunning = true;
        Events.Add("start " + taskName);
        return new CancellationTokenSource();
    }

    public IProgress<TaskProgressDetail> CreateDetailedProgress() => this;
    public void Report(TaskProgressDetail value) => Reports.Add(value);
    public void UpdateDetailedProgress(TaskProgressDetail detail) => Reports.Add(detail);
    public bool ConsumeSkipNextRequest() => false;
    public void CompleteTask() => End("complete");
    public void CancelTask() => End("cancel");
    public void FailTask() => End("fail");

    private void End(string how)
    {
        IsTaskRunning = false;
        Events.Add(how);
    }
}

/// <summary>A scan finds the apps in Apps, and every catalog app in Back reads as installed.</summary>
internal sealed class FakeInstalledApps : IInstalledAppsService
{
    internal readonly List<string> Back = [];
    internal readonly List<InstalledApp> Apps = [];
    public Task<InstalledAppsScan> GetInstalledAppsAsync(IReadOnlyList<ItemDefinition> definitions, StatusRules rules, CancellationToken cancellationToken = default) =>
        Task.FromResult(new InstalledAppsScan(Apps, true, definitions.ToDictionary(d => d.Id, d => Back.Contains(d.Id))));
    public void Invalidate() { }
    public Task<OperationResult<bool>> UpdateAsync(InstalledApp app, CancellationToken cancellationToken = default) => throw new NotSupportedException();
    public Task<InstalledApp[]> FindOpenAppsAsync(IReadOnlyList<InstalledApp> apps, CancellationToken cancellationToken = default) => throw new NotSupportedException();
    public Task CloseAsync(IReadOnlyList<InstalledApp> apps, CancellationToken cancellationToken = default) => throw new NotSupportedException();
}
