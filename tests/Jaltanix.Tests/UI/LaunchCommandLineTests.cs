using Jaltanix.UI.Helpers;
using Xunit;

namespace Jaltanix.Tests.UI;

public class LaunchCommandLineTests
{
    [Fact]
    public void A_good_line_sets_each_option()
    {
        var errors = new List<string>();
        var options = LaunchCommandLine.Parse(
            ["--install-apps", "a, ,b", "--tray", "--check-app-updates", "Manual", "--profile", "Work"], errors.Add);

        Assert.Empty(errors);
        Assert.Equal(["a", "b"], options.InstallApps);
        Assert.True(options.StartInTray);
        Assert.Equal(AppUpdateCheckLaunch.Manual, options.CheckAppUpdates);
        Assert.Equal("Work", options.Profile);
        // A background job with the tray: this process does not host the tray.
        Assert.True(options.RunsInBackground);
        Assert.False(options.RunsTrayHost);
    }

    [Fact]
    public void A_bad_line_gives_None_and_reports_it()
    {
        var errors = new List<string>();
        var options = LaunchCommandLine.Parse(["--tray", "--no-such-option"], errors.Add);

        Assert.Same(LaunchOptions.None, options);
        Assert.NotEmpty(errors);
    }

    [Fact]
    public void The_redirected_line_drops_the_program_path()
    {
        var options = LaunchCommandLine.ParseRedirected(@"""C:\Program Files\Jaltanix\Jaltanix.exe"" --maintain", _ => { });

        Assert.True(options.Maintain);
        Assert.True(options.MaintainsAlone);
    }
}
