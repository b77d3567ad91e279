/*
 * Tests the Windows-app and external-app list view models in three settings: a live winget install
 * of an external app, builder mode where buttons only collect picks into a saved config, and a
 * live removal of a Windows app. Shared fakes record process runs, installed apps and log lines.
 * ApplicationModeService is shared, so switching it to builder mode changes what both view models
 * do. Many dependencies are null!, so each case also passes only while its path leaves them
 * unused.
 */
using System.Text.Json;
using Jaltanix.Core.Features.Common.Constants;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.Infrastructure.Features.Common.Services;
using Jaltanix.Infrastructure.Features.SoftwareApps.Services;
using Jaltanix.Infrastructure.Features.SoftwareApps.Services.WinGet;
using Jaltanix.Tests.Infrastructure;
using Jaltanix.UI.Features.Common.Services;
using Jaltanix.UI.Features.SoftwareApps.ViewModels;
using Xunit;

namespace Jaltanix.Tests.UI;

public class AppListViewModelTests
{
    private readonly FakeProcesses _processes = new();
    private readonly FakeInstalledApps _installed = new();
    private readonly FakeLog _log = new();
    private readonly EchoLocalization _strings = new();
    private readonly ApplicationModeService _mode = new();

    /// <summary>
    /// Builds an external list over the shared fakes, with a null installer and no builder
    /// selection unless given.
    /// </summary>
    private ExternalAppsViewModel External(AppInstallationService? installer = null, BuilderSelection? builder = null) =>
        new(_installed, installer!, null!, new FakeTaskProgress(), null!, _strings, _log, _mode, builder);

    [Fact]
    public async Task The_external_list_offers_VS_Code_and_installing_it_runs_winget_by_its_id()
    {
        // A real AppInstallationService over the fake process runner, so the winget command line
        // it builds can be checked.
        var installer = new AppInstallationService(_processes, new WinGetBootstrapper(_processes, _log), new InstallOptionsService(new MemoryPreferences()),
            null!, new BackgroundTaskService(_log, null!, null!, new FakeRegistry(), _installed, null!, null!, null!), null!, null!, null!,
            new FakeTaskProgress(), _strings, _log);
        var external = External(installer);
        await external.LoadItemsAsync();

        // The VS Code row comes from the list's own catalog, since _installed is empty, and must
        // show as not installed.
        var code = Assert.Single(external.Items, row => row.Name.Contains("Visual Studio Code"));
        Assert.False(code.IsInstalled);
        code.IsSelected = true;
        await external.InstallSelectedCommand.ExecuteAsync(null);

        // Only runs starting with winget install are counted, and there must be exactly one, by
        // id, exact, from the winget source.
        Assert.StartsWith("winget install --id \"Microsoft.VisualStudioCode\" --exact --source winget", Assert.Single(_processes.Runs, run => run.StartsWith("winget install")));
    }

    [Fact]
    public async Task In_builder_mode_a_removal_and_an_install_land_in_their_own_lists_of_the_saved_config()
    {
        var world = new ProfileWorld();
        // Switching mode to Builder for the current PC below makes this selection collect picks
        // instead of acting on this PC.
        var builder = new BuilderSelection(_mode, world.Snapshot, world.ConfigLoad, new MachineScope());
        _mode.SwitchTo(JaltanixMode.Builder, BuilderTarget.CurrentPc);
        // Git's winget id is what lets it be saved below as winget-Git.Git.
        _installed.Apps.Add(new InstalledApp("reg:machine:Git_is1", "Git", InstalledAppKind.Program) { WinGetId = "Git.Git" });
        // A program no package manager knows cannot be installed on the new PC.
        _installed.Apps.Add(new InstalledApp("reg:machine:Old", "Old tool", InstalledAppKind.Program));
        var windows = new WindowsAppsViewModel(_installed, null!, null!, null!, new FakeTaskProgress(), null!, _strings, _log, _mode, builder);
        var external = External(builder: builder);
        await windows.LoadItemsAsync();
        await external.LoadItemsAsync();

        // Copilot is picked on the Windows list, and every external row is picked too.
        Assert.Single(windows.Items, row => row.Definition.Id == "windows-app-copilot").IsSelected = true;
        foreach (var row in external.Items)
            row.IsSelected = true;
        // Each button collects on its own list only; nothing runs on this PC.
        await windows.InstallSelectedCommand.ExecuteAsync(null);
        await external.RemoveSelectedCommand.ExecuteAsync(null);
        await windows.RemoveSelectedCommand.ExecuteAsync(null);
        await external.InstallSelectedCommand.ExecuteAsync(null);
        // Saved before anything seeded the builder: the picks stay over this PC's settings.
        builder.ConfigPath = "/picks.jaltanix";
        // Most services are null!; SaveAsync writes the picks to ConfigPath through world.Files.
        await new BuilderService(builder, _mode, null!, _strings, _log, world.Files, new HomeUser(), null!, null!, null!, null!).SaveAsync();

        var saved = JsonSerializer.Deserialize<JaltanixConfigFile>(world.Files.ReadAllText("/picks.jaltanix"), ConfigFileConstants.JsonOptions)!;
        Assert.Equal(["windows-app-copilot"], saved.WindowsApps.Items.Select(item => item.Id));
        // Old tool is absent because it has no winget id; Git keeps its display name next to its
        // generated id.
        Assert.Equal(["external-app-vscode", "winget-Git.Git"], saved.ExternalApps.Items.Select(item => item.Id));
        Assert.Equal("Git", saved.ExternalApps.Items[1].Name);
        // No process ran: in builder mode none of the four buttons installed or removed anything.
        Assert.Empty(_processes.Runs);
        // Loading the saved file back gives the same external picks, so save and StartFrom
        // round-trip.
        builder.StartFrom(saved);
        Assert.Equal(["external-app-vscode", "winget-Git.Git"], builder.Current.ExternalApps.Select(app => app.Id));
    }

    [Fact]
    public async Task Removing_a_windows_app_runs_its_removal_and_keeps_it_removed()
    {
        var files = new MemoryFiles();
        var registry = new FakeRegistry();
        var removal = new FakeRemoval(files);
        var tasks = new BackgroundTaskService(_log, new FakeTasks(), null!, registry, _installed, removal, files, new HomeUser(), isPortable: true);
        var progress = new FakeTaskProgress();
        // ConfirmingDialogs answers the confirmation, so the command goes on to the removal.
        var windows = new WindowsAppsViewModel(_installed, null!, removal, tasks, progress, new ConfirmingDialogs(), _strings, _log);
        _installed.Back.Add("windows-app-copilot");
        await windows.LoadItemsAsync();

        Assert.Single(windows.Items, row => row.Definition.Id == "windows-app-copilot").IsSelected = true;
        await windows.RemoveSelectedCommand.ExecuteAsync(null);

        Assert.Equal(["windows-app-copilot"], removal.Removed);
        // One task: started with the removing-apps key, then completed, with no failure in
        // between.
        Assert.Equal(["start Progress_Task_RemovingApps", "complete"], progress.Events);
        // The id is written under KeptKey in the fake registry; this is what keeps the app
        // removed.
        Assert.True(registry.ValueExists(BackgroundTaskService.KeptKey, "windows-app-copilot"));
    }
}
