/*
 * Runs BackgroundTaskService's keep-removed upkeep against in-memory fakes for the registry,
 * files, scheduled tasks, installed apps and app removal. The constructor records one app as kept
 * under KeptKey. MaintainAsync then finds kept apps that are installed again and removes them, and
 * RepairRemovalTaskAsync rebuilds a removal task's script from the kept list. WindowsFact skips a
 * test when it runs on another system.
 */
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Infrastructure.Features.Common.Services;
using Jaltanix.Infrastructure.Features.Common.Utilities;
using Microsoft.Win32;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class KeepRemovedMaintenanceTests
{
    /// <summary>
    /// Used both as the value name under KeptKey and as the app id the fakes report and remove.
    /// </summary>
    private const string OneNote = "windows-app-onenote";

    private readonly FakeRegistry _registry = new();
    private readonly MemoryFiles _files = new();
    private readonly FakeTasks _tasks = new();
    private readonly FakeInstalledApps _installed = new();
    private readonly FakeRemoval _removal;
    private readonly BackgroundTaskService _service;

    public KeepRemovedMaintenanceTests()
    {
        // The removal fake gets the same in-memory file store the service uses.
        _removal = new(_files);
        // A lock folder that does not exist reads as locked and holds no files to check.
        _service = new BackgroundTaskService(new FakeLog(), _tasks, null!, _registry, _installed, _removal,
            _files, new HomeUser(), lockRoot: Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()), exePath: null, isPortable: true);
        // Every test starts with OneNote listed as kept.
        _registry.SetValue(BackgroundTaskService.KeptKey, OneNote, "2024-03-05", RegistryValueKind.String);
    }

    [WindowsFact]
    public async Task A_kept_app_that_came_back_is_removed_again()
    {
        // Mode and Enabled are written under the same key as the kept list, for this test only.
        _registry.SetValue(BackgroundTaskService.KeptKey, "Mode", "Modern", RegistryValueKind.String);
        _registry.SetValue(BackgroundTaskService.KeptKey, "Enabled", 1, RegistryValueKind.DWord);
        // Back marks the app as installed again.
        _installed.Back.Add(OneNote);

        var status = await _service.MaintainAsync();

        Assert.Equal([OneNote], _removal.Removed);
        Assert.Equal("RemovedAgain", status.LastResult);
        // Returns are counted under StatusKey in a value named '<id>.ReturnCount'; one return here
        // gives 1.
        Assert.Equal(1, _registry.GetValue(BackgroundTaskService.StatusKey, OneNote + ".ReturnCount"));
    }

    [Fact]
    public async Task A_removal_task_whose_script_is_gone_is_rebuilt_from_the_kept_list()
    {
        // The task's arguments point at a script that the empty file store does not hold, so the
        // task has nothing to run.
        var script = KeepRemovedModeStore.ScriptPath(_files, "BloatRemoval");
        _tasks.List.Add(new JaltanixTaskInfo("BloatRemoval", "powershell.exe",
            $"-Command \"& ([scriptblock]::Create([IO.File]::ReadAllText('{script}')))\"", "SYSTEM", Enabled: true));

        var result = await _service.RepairRemovalTaskAsync("BloatRemoval");

        Assert.True(result.Success, result.ErrorMessage);
        // Repair both writes the script and persists the kept list, each with the single kept app.
        Assert.Equal([OneNote], _removal.Written);
        Assert.Equal([OneNote], _removal.Persisted);
    }
}

/// <summary>A test that reads Windows accounts (the folder lock's elevation check), skipped elsewhere.</summary>
internal sealed class WindowsFactAttribute : FactAttribute
{
    /// <summary>
    /// Setting Skip at construction makes xUnit report the test as skipped instead of running it.
    /// </summary>
    public WindowsFactAttribute()
    {
        if (!OperatingSystem.IsWindows())
            Skip = "Reads Windows accounts";
    }
}
