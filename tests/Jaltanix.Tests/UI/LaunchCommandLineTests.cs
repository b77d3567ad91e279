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

    [Theory]
    // A tray start with nothing else hosts the tray in this process.
    [InlineData("--tray", true, false, true)]
    // Maintenance before the tray: the tray host runs it, not a lone maintenance pass.
    [InlineData("--tray --maintain", true, false, true)]
    // A background job keeps the window hidden but is no tray host, and maintenance runs before it.
    [InlineData("--reapply-profile --maintain", false, false, true)]
    // An install needs this process and its window.
    [InlineData("--tray --install-apps a", false, false, true)]
    [InlineData("", false, false, false)]
    public void Each_line_selects_its_start(string line, bool runsTrayHost, bool maintainsAlone, bool startsHidden)
    {
        var options = LaunchCommandLine.Parse(line.Split(' ', StringSplitOptions.RemoveEmptyEntries), _ => { });

        Assert.Equal((runsTrayHost, maintainsAlone, startsHidden), (options.RunsTrayHost, options.MaintainsAlone, options.StartsHidden));
    }
}
