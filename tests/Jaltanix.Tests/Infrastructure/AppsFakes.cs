using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Enums;
using Jaltanix.Core.Features.SoftwareApps.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.Infrastructure.Features.Common.Utilities;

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

/// <summary>
/// A scan finds the apps in Apps, and every catalog app in Back reads as installed. Updates are
/// recorded and succeed, but for the apps named to fail.
/// </summary>
internal sealed class FakeInstalledApps(params string[] failing) : IInstalledAppsService
{
    internal readonly List<string> Back = [];
    internal readonly List<InstalledApp> Apps = [];
    internal readonly List<string> Updated = [];

    public Task<InstalledAppsScan> GetInstalledAppsAsync(IReadOnlyList<ItemDefinition> definitions, StatusRules rules, CancellationToken cancellationToken = default) =>
        Task.FromResult(new InstalledAppsScan(Apps, true, definitions.ToDictionary(d => d.Id, d => Back.Contains(d.Id))));
    public void Invalidate() { }

    public Task<OperationResult<bool>> UpdateAsync(InstalledApp app, CancellationToken cancellationToken = default)
    {
        Updated.Add(app.Name);
        return Task.FromResult(failing.Contains(app.Name) ? OperationResult<bool>.Failed("exit 1") : OperationResult<bool>.Succeeded(true));
    }

    public Task<InstalledApp[]> FindOpenAppsAsync(IReadOnlyList<InstalledApp> apps, CancellationToken cancellationToken = default) => throw new NotSupportedException();
    public Task CloseAsync(IReadOnlyList<InstalledApp> apps, CancellationToken cancellationToken = default) => throw new NotSupportedException();
}

/// <summary>The scheduled tasks in List; registering one is not done here.</summary>
internal sealed class FakeTasks : IScheduledTaskService
{
    internal readonly List<JaltanixTaskInfo> List = [];
    public Task<IReadOnlyList<JaltanixTaskInfo>> GetJaltanixTasksAsync() => Task.FromResult<IReadOnlyList<JaltanixTaskInfo>>(List);
    public Task<bool> IsTaskRegisteredAsync(string taskName) => Task.FromResult(List.Any(t => t.Name == taskName));
    public Task<bool> IsSignInTaskRegisteredForAsync(string taskName, string userSid) => Task.FromResult(false);
    public Task<OperationResult> RegisterSignInTaskAsync(string taskName, string executablePath, string arguments) => throw new NotSupportedException();
    public Task<OperationResult> RegisterScheduledTaskAsync(RemovalScript script) => throw new NotSupportedException();
    public Task<OperationResult> UnregisterScheduledTaskAsync(string taskName) => throw new NotSupportedException();
}

/// <summary>Records what it removes; writing the scripts puts the BloatRemoval script on disk.</summary>
internal sealed class FakeRemoval(MemoryFiles files) : IBloatRemovalService
{
    internal readonly List<string> Removed = [], Written = [], Persisted = [];

    public Task WriteRemovalScriptsAsync(IReadOnlyList<ItemDefinition> items)
    {
        Written.AddRange(items.Select(i => i.Id));
        files.WriteAllText(KeepRemovedModeStore.ScriptPath(files, "BloatRemoval"), "$packages = @('Microsoft.Office.OneNote')");
        return Task.CompletedTask;
    }

    public Task PersistRemovalScriptsAsync(IReadOnlyList<ItemDefinition> items)
    {
        Persisted.AddRange(items.Select(i => i.Id));
        return Task.CompletedTask;
    }

    public Task<RemovalOutcome> ExecuteDedicatedScriptAsync(RemovalScript script, CancellationToken cancellationToken = default) => throw new NotSupportedException();

    public Task<RemovalOutcome> ExecuteBloatRemovalAsync(IReadOnlyList<ItemDefinition> items, CancellationToken cancellationToken = default)
    {
        Removed.AddRange(items.Select(i => i.Id));
        return Task.FromResult(RemovalOutcome.Success);
    }
}
