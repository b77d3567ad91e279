/*
 * Checks that a profile row on the Settings page counts drift. After the "Work" profile is saved
 * and switched to, two switches flip and the active power plan changes, and the row's badge shows
 * three changes and the attention flag.
 */
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Interfaces;
using Jaltanix.UI.Features.Settings.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Jaltanix.Tests.UI;

public class ProfileDriftTests
{
    [Fact]
    public async Task The_active_profile_row_says_how_many_settings_changed_since_the_switch()
    {
        var world = new ProfileWorld();
        world.Set("context-menu-take-ownership", true);
        world.Set("context-menu-firewall", false);
        // SaveCurrentAsync returns the saved profile, and SwitchAsync makes it the active one.
        await world.Profiles.SwitchAsync((await world.Profiles.SaveCurrentAsync("Work"))!);
        world.Set("context-menu-take-ownership", false);
        world.Set("context-menu-firewall", true);
        // The power plan change is the third of the three counted changes.
        world.Power.Active = FakePowerPlans.Mine;
        // The page resolves its services from this provider, and only these three are registered.
        var page = new SettingsViewModel(new ServiceCollection()
            .AddSingleton<ILocalizationService>(world.Localization)
            .AddSingleton<IUserPreferencesService>(world.Preferences)
            .AddSingleton<IProfileService>(world.Profiles)
            .BuildServiceProvider());

        await page.RefreshProfilesAsync();

        var work = page.Profiles.Single(row => row.Profile.Id == "Work");
        Assert.Equal("Profiles_Status_Changed:3", work.Badge);
        Assert.True(work.ShowAttentionBadge);
    }
}
