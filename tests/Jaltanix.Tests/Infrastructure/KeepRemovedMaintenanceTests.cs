using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Enums;
using Jaltanix.Core.Features.SoftwareApps.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.Infrastructure.Features.Common.Services;
using Jaltanix.Infrastructure.Features.Common.Utilities;
using Jaltanix.Tests.UI;
using Microsoft.Win32;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class KeepRemovedMaintenanceTests
{
    private const string OneNote = "windows-app-onenote";

    private readonly FakeRegistry _registry = new();
    private readonly UI.MemoryFiles _files = new();
    private readonly Tasks _tasks = new();
    private readonly FakeInstalledApps _installed = new();
    private readonly Removal _removal;
    private readonly BackgroundTaskService _service;

    public KeepRemovedMaintenanceTests()
    {
        _removal = new(_files);
        // A lock folder that does not exist reads as locked and holds no files to check.
        _service = new BackgroundTaskService(new FakeLog(), _tasks, new TaskStates(), _registry, _installed, _removal,
            _files, new HomeUser(), lockRoot: Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()), exePath: null, isPortable: true);
        _registry.SetValue(BackgroundTaskService.KeptKey, OneNote, "2024-03-05", RegistryValueKind.String);
    }

    [WindowsFact]
    public async Task A_kept_app_that_came_back_is_removed_again()
    {
        _registry.SetValue(BackgroundTaskService.KeptKey, "Mode", "Modern", RegistryValueKind.String);
        _registry.SetValue(BackgroundTaskService.KeptKey, "Enabled", 1, RegistryValueKind.DWord);
        _installed.Back.Add(OneNote);

        var status = await _service.MaintainAsync();

        Assert.Equal([OneNote], _removal.Removed);
        Assert.Equal("RemovedAgain", status.LastResult);
        Assert.Equal(1, _registry.GetValue(BackgroundTaskService.StatusKey, OneNote + ".ReturnCount"));
    }

    [Fact]
    public async Task A_removal_task_whose_script_is_gone_is_rebuilt_from_the_kept_list()
    {
        var script = KeepRemovedModeStore.ScriptPath(_files, "BloatRemoval");
        _tasks.List.Add(new JaltanixTaskInfo("BloatRemoval", "powershell.exe",
            $"-Command \"& ([scriptblock]::Create([IO.File]::ReadAllText('{script}')))\"", "SYSTEM", Enabled: true));

        var result = await _service.RepairRemovalTaskAsync("BloatRemoval");

        Assert.True(result.Success, result.ErrorMessage);
        Assert.Equal([OneNote], _removal.Written);
        Assert.Equal([OneNote], _removal.Persisted);
    }

    private sealed class Tasks : IScheduledTaskService
    {
        internal readonly List<JaltanixTaskInfo> List = [];
        public Task<IReadOnlyList<JaltanixTaskInfo>> GetJaltanixTasksAsync() => Task.FromResult<IReadOnlyList<JaltanixTaskInfo>>(List);
        public Task<bool> IsTaskRegisteredAsync(string taskName) => Task.FromResult(List.Any(t => t.Name == taskName));
        public Task<bool> IsSignInTaskRegisteredForAsync(string taskName, string userSid) => Task.FromResult(false);
        public Task<OperationResult> RegisterSignInTaskAsync(string taskName, string executablePath, string arguments) => throw new NotSupportedException();
        public Task<OperationResult> RegisterScheduledTaskAsync(RemovalScript script) => throw new NotSupportedException();
        public Task<OperationResult> UnregisterScheduledTaskAsync(string taskName) => throw new NotSupportedException();
    }

    private sealed class TaskStates : IScheduledTaskStateService
    {
        public OperationResult SetTaskEnabled(string taskPath, bool enabled) => throw new NotSupportedException();
        public IReadOnlyDictionary<string, bool?> GetTasksEnabled(IReadOnlyCollection<string> taskPaths) => throw new NotSupportedException();
    }

    /// <summary>Records what it removes; writing the scripts puts the BloatRemoval script on disk.</summary>
    private sealed class Removal(UI.MemoryFiles files) : IBloatRemovalService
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
}

/// <summary>A test that reads Windows accounts (the folder lock's elevation check), skipped elsewhere.</summary>
internal sealed class WindowsFactAttribute : FactAttribute
{
    public WindowsFactAttribute()
    {
        if (!OperatingSystem.IsWindows())
            Skip = "Reads Windows accounts";
    }
}
