using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.Tests.Infrastructure;
using Jaltanix.UI.Features.SoftwareApps.ViewModels;
using Xunit;

namespace Jaltanix.Tests.UI;

public class AppUpdateRunnerTests
{
    private static AppItemViewModel App(string name) =>
        new(new ItemDefinition { Id = name, Name = name }) { Installed = new InstalledApp(name, name, InstalledAppKind.Program) };

    [Fact]
    public async Task A_failed_update_is_logged_and_the_next_app_is_still_updated()
    {
        var updates = new FakeInstalledApps("Git");
        var task = new FakeTaskProgress();
        var log = new FakeLog();

        var cancelled = await AppUpdateRunner.RunAsync([App("Git"), App("7-Zip")], updates, task, new EchoLocalization(), log);

        Assert.False(cancelled);
        Assert.Equal(["Git", "7-Zip"], updates.Updated);
        Assert.Equal(["Warning: Update of Git failed: exit 1"], log.Lines);
        Assert.Equal(["start Progress_Task_UpdatingApps", "complete"], task.Events);
        Assert.Equal([(1, "7-Zip"), (2, null)], task.Reports.Select(report => (report.QueueCurrent, report.QueueNextItemName)));
    }
}
