/*
 * Checks TrayController's background launches over a ProfileWorld. An unknown profile name gives
 * one notification and applies nothing. --reapply-profile puts the active profile's drifted
 * setting back on the machine.
 */
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.UI.Helpers;
using Xunit;

namespace Jaltanix.Tests.UI;

public class ProfileLaunchTests
{
    private readonly ProfileWorld _world = new();

    [Fact]
    public async Task A_profile_start_with_an_unknown_name_reports_it_and_applies_nothing()
    {
        // None with only a profile name set.
        await _world.Tray().RunBackgroundLaunchAsync(LaunchOptions.None with { Profile = "Nope" });

        Assert.Equal("Profiles_NotFound_Message:Nope", Assert.Single(_world.Icon.Notifications));
        Assert.Empty(_world.Execution.Applied);
        Assert.Null(_world.Profiles.ActiveProfileId);
    }

    [Fact]
    public async Task A_reapply_start_imposes_the_active_profile_again()
    {
        _world.Set("context-menu-take-ownership", true);
        // Saved with take-ownership on and made active, then turned off on the machine to drift.
        await _world.Profiles.SwitchAsync((await _world.Profiles.SaveCurrentAsync("Work"))!);
        _world.Set("context-menu-take-ownership", false);

        await _world.Tray().RunBackgroundLaunchAsync(LaunchCommandLine.Parse(["--reapply-profile", "--tray"], _ => { }));

        // Only the drifted setting is applied, and no notification is shown.
        Assert.Equal(["context-menu-take-ownership"], _world.Execution.Applied);
        Assert.Equal(TwoState.Label(ControlKind.Toggle, true), _world.Machine.States["context-menu-take-ownership"]);
        Assert.Empty(_world.Icon.Notifications);
    }
}
