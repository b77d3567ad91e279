/*
 * Tests TrayStatus: which badge wins when several things need notice, how the theme preference
 * picks the tray menu theme, and how a recorded update version is kept only while it is newer than
 * the running one.
 */
using Jaltanix.UI.Features.Common.Models;
using Jaltanix.UI.Features.Common.Services;
using Xunit;

namespace Jaltanix.Tests.UI;

public class TrayStatusTests
{
    [Fact]
    public void Attention_outranks_a_new_version_which_outranks_app_updates()
    {
        // With app updates, a version and Attention all set, Attention wins. Each later line drops
        // the top item to reveal the next one down.
        Assert.Equal(TrayBadge.Attention, new TrayStatus(3, "v2", Attention: true).Badge);
        Assert.Equal(TrayBadge.JaltanixUpdate, new TrayStatus(3, "v2").Badge);
        Assert.Equal(TrayBadge.AppUpdates, new TrayStatus(3).Badge);
        Assert.Equal(TrayBadge.None, new TrayStatus().Badge);
        // With nothing to report, the tooltip is the plain one.
        Assert.Equal(TrayStatus.PlainTooltip, new TrayStatus().Tooltip(new EchoLocalization()));
    }

    [Theory]
    [InlineData("DarkNative", TrayMenuTheme.Dark)]
    [InlineData("LightNative", TrayMenuTheme.Light)]
    // Any other theme, the app's own dark one included, leaves the menu to Windows.
    [InlineData("Dark", TrayMenuTheme.System)]
    [InlineData("", TrayMenuTheme.System)]
    public void Only_the_native_themes_choose_the_menu_theme(string preference, TrayMenuTheme theme)
    {
        Assert.Equal(theme, TrayStatus.MenuThemeFor(preference));
    }

    [Fact]
    public void A_recorded_version_no_newer_than_the_running_one_is_dropped()
    {
        var preferences = new MemoryPreferences();
        preferences.Values["TrayJaltanixUpdate"] = "v1.2.0";

        // The stored "v"-prefixed version is compared with the running one: 1.2.0 over 1.1.9 is
        // kept, and an equal version comes back null.
        Assert.Equal("v1.2.0", TrayStatus.Load(preferences, new() { Version = "1.1.9" }).JaltanixVersion);
        Assert.Null(TrayStatus.Load(preferences, new() { Version = "1.2.0" }).JaltanixVersion);
    }
}
