/*
 * Checks the profile service through ProfileWorld, whose two context-menu settings are set before
 * every test: take ownership on, firewall off. Saving captures the current values into a named
 * profile. Exporting and adding from a file copies that profile under a new name. Switching
 * applies only the settings whose recorded value differs from the current one. Name checks refuse
 * a taken name in any case, the name Focus and an over-long name.
 */
using Jaltanix.UI.Features.Common.Models;
using Jaltanix.UI.Features.Common.Services;
using Xunit;

namespace Jaltanix.Tests.UI;

public class ProfileServiceTests
{
    private const string TakeOwnership = "context-menu-take-ownership";
    private const string Firewall = "context-menu-firewall";

    /// <summary>
    /// xUnit creates a new instance of the class for each test, so every test gets its own world,
    /// and the constructor's two Set calls start each test from the same values.
    /// </summary>
    private readonly ProfileWorld _world = new();

    public ProfileServiceTests()
    {
        _world.Set(TakeOwnership, true);
        _world.Set(Firewall, false);
    }

    /// <summary>
    /// Flattens a loaded profile into (id, selected) pairs across all its sections, in section
    /// order, so one Equal compares a whole profile.
    /// </summary>
    private async Task<IEnumerable<(string, bool?)>> ItemsOf(SettingsProfile profile) =>
        (await _world.Profiles.LoadAsync(profile))!.SettingSections()
            .SelectMany(section => section.Items)
            .Select(item => (item.Id, item.IsSelected));

    [Fact]
    public async Task Saving_the_current_settings_lists_the_new_profile()
    {
        var work = await _world.Profiles.SaveCurrentAsync("Work");

        // The built-in profiles come first and the user's Work follows them.
        Assert.Equal(["builtin:focus", "builtin:everyday", "Work"], _world.Profiles.GetProfiles().Select(p => p.Id));
        // The power plan item is recorded with no selection, while the two settings set in the
        // constructor keep their values.
        Assert.Equal([("power-plan-selection", null), (TakeOwnership, true), (Firewall, false)], await ItemsOf(work!));
    }

    [Fact]
    public async Task An_exported_profile_is_added_back_from_its_file_under_another_name()
    {
        var work = await _world.Profiles.SaveCurrentAsync("Work");

        Assert.True(await _world.Profiles.ExportAsync(work!, "/out/shared.jaltanix"));
        var home = await _world.Profiles.AddFromFileAsync("/out/shared.jaltanix", "Home");

        Assert.Equal(ProfileKind.User, home!.Kind);
        Assert.Equal(await ItemsOf(work!), await ItemsOf(home));
        Assert.Contains(_world.Profiles.GetProfiles(), p => p.Id == "Home");
    }

    [Fact]
    public async Task A_switch_applies_only_what_differs_and_records_the_active_profile()
    {
        var work = await _world.Profiles.SaveCurrentAsync("Work");
        // After this change only take ownership differs from what Work recorded, so the switch
        // should apply that one id and take one backup.
        _world.Set(TakeOwnership, false);

        var result = await _world.Profiles.SwitchAsync(work!);

        Assert.True(result.Success);
        Assert.Equal([TakeOwnership], _world.Execution.Applied);
        Assert.Equal("Work", _world.Profiles.ActiveProfileId);
        Assert.Equal(1, _world.Backups.Taken);
    }

    [Fact]
    public async Task A_name_that_is_taken_or_too_long_is_refused()
    {
        await _world.Profiles.SaveCurrentAsync("Work");

        // A taken name is refused in any letter case, since Work was saved and work is asked for.
        Assert.False(_world.Profiles.IsNameAvailable("work"));
        Assert.False(_world.Profiles.IsNameAvailable("Focus"));
        // One character past MaxNameLength is the shortest name that fails on length alone.
        Assert.False(_world.Profiles.IsNameAvailable(new string('a', ProfileService.MaxNameLength + 1)));
        Assert.True(_world.Profiles.IsNameAvailable("Home"));
    }
}
