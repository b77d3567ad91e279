/*
 * Checks the app update runner on its own and through the tray's command-line launch. The runner
 * updates apps one after another in a single progress task, logging a failed update as a warning
 * and moving on to the next. The second case builds AppUpdateMonitor over the two list view models
 * and runs a background launch with the check-app-updates Install arguments. It expects the app
 * marked as updatable through winget to be updated and the check time to be stored in preferences.
 */
using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.Tests.Infrastructure;
using Jaltanix.UI.Features.SoftwareApps.Services;
using Jaltanix.UI.Features.SoftwareApps.ViewModels;
using Jaltanix.UI.Helpers;
using Xunit;

namespace Jaltanix.Tests.UI;

public class AppUpdateRunnerTests
{
    private static AppItemViewModel App(string name) =>
        new(new ItemDefinition { Id = name, Name = name }) { Installed = new InstalledApp(name, name, InstalledAppKind.Program) };

    [Fact]
    public async Task A_failed_update_is_logged_and_the_next_app_is_still_updated()
    {
        // The fake fails Git's update with exit 1; other apps update normally.
        var updates = new FakeInstalledApps("Git");
        var task = new FakeTaskProgress();
        var log = new FakeLog();

        // The result says whether the run was cancelled; a failure alone does not cancel it.
        var cancelled = await AppUpdateRunner.RunAsync([App("Git"), App("7-Zip")], updates, task, new EchoLocalization(), log);

        Assert.False(cancelled);
        Assert.Equal(["Git", "7-Zip"], updates.Updated);
        Assert.Equal(["Warning: Update of Git failed: exit 1"], log.Lines);
        Assert.Equal(["start Progress_Task_UpdatingApps", "complete"], task.Events);
        // One queue report per app: position 1 with 7-Zip named next, then position 2 with no next
        // app.
        Assert.Equal([(1, "7-Zip"), (2, null)], task.Reports.Select(report => (report.QueueCurrent, report.QueueNextItemName)));
    }

    [Fact]
    public async Task An_install_check_from_the_command_line_updates_the_apps_that_have_updates()
    {
        var world = new ProfileWorld();
        var installed = new FakeInstalledApps();
        // UpdateVia set to winget is what gives Git an update to apply.
        installed.Apps.Add(new InstalledApp("reg:machine:Git_is1", "Git", InstalledAppKind.Program) { UpdateVia = PackageSources.WinGet });
        var task = new FakeTaskProgress();
        var monitor = new AppUpdateMonitor(new ExternalAppsViewModel(installed, null!, null!, task, null!, world.Localization, world.Log),
            new WindowsAppsViewModel(installed, null!, null!, null!, task, null!, world.Localization, world.Log),
            world.Preferences, world.Localization, null!, TimeProvider.System, world.Log);

        // The parser's error callback discards any message.
        await world.Tray(updates: monitor).RunBackgroundLaunchAsync(LaunchCommandLine.Parse(["--check-app-updates", "Install", "--tray"], _ => { }));

        Assert.Equal(["Git"], installed.Updated);
        Assert.Equal(["start Progress_Task_UpdatingApps", "complete"], task.Events);
        // The launch records when it last checked under LastAppUpdateCheck.
        Assert.True(world.Preferences.Values.ContainsKey("LastAppUpdateCheck"));
    }
}
