/*
 * Checks editing a profile from the Settings page. The Edit command puts the mode service into
 * Builder for the current PC and seeds the builder selection from the profile's config. A context
 * menu card then shows the profile's value until the mode leaves the builder.
 */
using CommunityToolkit.Mvvm.Input;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.UI.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Services;
using Jaltanix.UI.Features.Optimize.ViewModels;
using Jaltanix.UI.Features.Settings.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Jaltanix.Tests.UI;

public class ProfileEditTests
{
    [Fact]
    public async Task Editing_a_profile_enters_the_builder_for_this_pc_started_from_the_profile()
    {
        var world = new ProfileWorld();
        // The profile is saved with take-ownership on, then the machine turns it off, so the two
        // values differ.
        world.Set("context-menu-take-ownership", true);
        await world.Profiles.SaveCurrentAsync("Work");
        world.Set("context-menu-take-ownership", false);
        var mode = new ApplicationModeService();
        // The selection gets the world's snapshot and config load, so Edit can seed it from the
        // saved profile.
        var selection = new BuilderSelection(mode, world.Snapshot, world.ConfigLoad, new MachineScope());
        var page = new SettingsViewModel(new ServiceCollection()
            .AddSingleton<ILocalizationService>(world.Localization)
            .AddSingleton<IUserPreferencesService>(world.Preferences)
            .AddSingleton<IProfileService>(world.Profiles)
            .AddSingleton<IDialogService>(new ConfirmingDialogs())
            .AddSingleton<IApplicationModeService>(mode)
            .AddSingleton(selection)
            .BuildServiceProvider());
        await page.RefreshProfilesAsync();
        // The card shares the page's mode service and selection, so Edit changes what it shows.
        var contextMenu = new BaseSettingsFeatureViewModel("ContextMenu", world.Localization, world.Log, world.Machine, null!, null!, mode, selection,
            world.Registry, new MachineScope(), null!);
        await contextMenu.LoadAsync();
        var card = contextMenu.GroupedSettings.SelectMany(g => g).Single(s => s.SettingId == "context-menu-take-ownership");

        // Edit is cast to IAsyncRelayCommand so the test can await it.
        await ((IAsyncRelayCommand)page.Profiles.Single(row => row.Profile.Id == "Work").Edit).ExecuteAsync(null);

        Assert.Equal((JaltanixMode.Builder, BuilderTarget.CurrentPc), (mode.CurrentMode, mode.Target));
        Assert.Equal(BuilderSeed.ConfigFile, selection.Seed);
        // The profile's value, not the one this PC has now.
        Assert.Equal(new ChoiceValue.Toggle(true), selection.Current.Value("context-menu-take-ownership"));
        // The card is checked from the profile although the machine has the switch off.
        Assert.True(card.IsSelected);
        // Leaving the builder shows what this PC holds again.
        mode.SwitchTo(JaltanixMode.Install, BuilderTarget.CurrentPc);
        Assert.False(card.IsSelected);
    }
}
