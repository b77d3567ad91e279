/*
 * Tests the tray menu that TrayController builds and the command-line arguments TrayHost derives
 * from a clicked item id. Profile switches sit in a sub-menu with ids counting from 100 in the
 * order of the given profiles, and the active one is checked. TrayHost maps an id back through the
 * profile array it is given, so the menu and the arguments must come from the same list. The last
 * test runs the tray's exit with a support ask already due, and checks that the ask is shown,
 * rescheduled and logged.
 */
using Jaltanix.Infrastructure.Features.Common.Services;
using Jaltanix.UI.Features.Common.Models;
using Jaltanix.UI.Features.Common.Services;
using Xunit;

namespace Jaltanix.Tests.UI;

public class TrayMenuTests
{
    [Fact]
    public void Each_menu_item_starts_the_app_for_its_own_job()
    {
        SettingsProfile[] profiles = [new("work", "Work", ProfileKind.User, null), new("focus", "Focus", ProfileKind.Focus, null)];

        // Two waiting app updates bring in the status line and the Update apps item, and the
        // active id "focus" checks the second switch.
        var menu = TrayController.BuildMenu(new EchoLocalization(), profiles, "focus", busy: false, new TrayStatus(AppUpdates: 2));

        // The status line and Update apps show only while apps have updates waiting.
        Assert.Equal(["Tray_State_AppUpdates:2", "", "Tray_Open", "Tray_SwitchProfile", "Tray_Menu_UpdateApps:2", "Tray_CheckForUpdates", "", "Tray_Exit"],
            menu.Select(item => item.Text));
        var switches = menu.Single(item => item.Children is not null).Children!;
        // Each id is 100 plus the profile's index, so work is 100 and focus is 101, checked.
        Assert.Equal([(100, false), (101, true)], switches.Select(item => (item.Id, item.Checked)));

        // 101 maps back to profiles[1], so the arguments name focus by its id.
        Assert.Equal(["--profile", "focus", "--tray"], TrayHost.ArgumentsFor(101, profiles)!);
        Assert.Equal(["--check-app-updates", "Manual", "--tray"], TrayHost.ArgumentsFor(TrayController.CheckItem, profiles)!);
        Assert.Equal(["--check-app-updates", "Install", "--tray"], TrayHost.ArgumentsFor(TrayController.UpdateAppsItem, profiles)!);
        // Open starts the app with an empty argument array, unlike the null returned for items
        // that start nothing.
        Assert.Empty(TrayHost.ArgumentsFor(TrayController.OpenItem, profiles)!);
        // Exit starts nothing, nor does a profile id past the list the menu was built from.
        Assert.Null(TrayHost.ArgumentsFor(TrayController.ExitItem, profiles));
        Assert.Null(TrayHost.ArgumentsFor(102, profiles));
    }

    [Fact]
    public void A_running_switch_greys_the_profiles_and_a_quiet_status_shows_no_line()
    {
        // Busy with an empty TrayStatus: there is no status line, so Open comes first, and the
        // switches are disabled.
        var menu = TrayController.BuildMenu(new EchoLocalization(), [new("work", "Work", ProfileKind.User, null)], null, busy: true, new TrayStatus());

        Assert.Equal("Tray_Open", menu[0].Text);
        Assert.DoesNotContain(menu, item => item.Id == TrayController.UpdateAppsItem);
        Assert.False(menu.Single(item => item.Children is not null).Children![0].Enabled);
    }

    [Fact]
    public async Task Exit_asks_for_support_when_it_is_due_and_then_closes_the_window()
    {
        var world = new ProfileWorld();
        // A next-ask time already past makes the support ask due on exit.
        world.Preferences.Values["SupportAskNextUtc"] = "2024-01-01T00:00:00.0000000Z";
        var dialogs = new ConfirmingDialogs();
        // The window is WinUI's and is not made here: the exit runs up to closing it.
        var close = new ApplicationCloseService(null!, new FakeTaskProgress(), dialogs, world.Localization,
            new SupportAskSchedule(world.Preferences), world.Log);

        // The exception is expected and marks the point where the exit reached the window; the
        // asserts below check what ran before it.
        await Assert.ThrowsAsync<NullReferenceException>(world.Tray(close).ExitAsync);

        Assert.Equal(["Support_Title"], dialogs.Informed);
        // The next ask is moved more than 29 days ahead. The comparison is in UTC because Parse
        // turns the stored Z time into local time.
        Assert.True(DateTime.Parse((string)world.Preferences.Values["SupportAskNextUtc"]!).ToUniversalTime() > DateTime.UtcNow.AddDays(29));
        // [^1] is the last log line, so Exiting is the final entry written.
        Assert.Equal("Information: Exiting", world.Log.Lines[^1]);
    }
}
