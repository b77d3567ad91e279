/*
 * Checks the review of an imported config against the machine. Entering review compares each item
 * with the machine. Decisions approve or reject items. Applying runs only the approved items. The
 * rejected items, the item the catalog does not hold and the Windows apps are then listed in one
 * set-aside section of a single dialog.
 */
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Infrastructure.Features.Common.Services;
using Jaltanix.UI.Features.Common.Services;
using Xunit;

namespace Jaltanix.Tests.UI;

public class ConfigReviewModeServiceTests
{
    [Fact]
    public async Task A_reviewed_config_applies_only_the_approved_setting_and_sets_the_rejected_one_and_apps_aside()
    {
        // On the machine, take-ownership is on while firewall and toggle-extensions are off, so
        // only take-ownership matches the config.
        var world = new ProfileWorld();
        world.Set("context-menu-take-ownership", true);
        world.Set("context-menu-firewall", false);
        world.Set("context-menu-toggle-extensions", false);
        var dialogs = new ConfirmingDialogs();
        var summary = new CoverageSummaryService(world.ConfigLoad, world.Registry, world.Files, dialogs,
            world.Localization, world.Log, world.Preferences, world.Snapshot, null!);
        var review = new ConfigReviewModeService(world.Machine, world.Execution, world.ConfigLoad, summary, world.Localization, world.Power,
            new OptionProviderRegistry(), new FileStore(world.Files), null!, null!, null!);
        // The config holds the power plan Mine, four context menu items (one of them the unknown
        // context-menu-gone) and two Windows apps.
        var config = new JaltanixConfigFile
        {
            Optimize = new() { Features = new() { ["Power"] = new() { Items = [new() { Id = "power-plan-selection", SelectedKey = FakePowerPlans.Mine, Text = "Mine" }] } } },
            Customize = new()
            {
                Features = new()
                {
                    ["ContextMenu"] = new()
                    {
                        Items =
                        [
                            new() { Id = "context-menu-take-ownership", IsSelected = true },
                            new() { Id = "context-menu-firewall", IsSelected = true },
                            new() { Id = "context-menu-toggle-extensions", IsSelected = true },
                            new() { Id = "context-menu-gone", Name = "Gone", IsSelected = true },
                        ],
                    },
                },
            },
            WindowsApps = new() { Items = [new() { Id = "windows-app-copilot" }, new() { Id = "windows-app-onenote" }] },
        };

        await review.EnterAsync(config, null);

        Assert.True(review.IsInReviewMode);
        // The reviewed count climbs from 1 to 5 after four decisions. So the five items are
        // take-ownership, firewall, toggle-extensions, the Windows apps entry and the power plan;
        // context-menu-gone is not one of them.
        Assert.Equal((5, 1, 1), (review.TotalCount, review.MatchingCount, review.ReviewedCount));
        var on = TwoState.Label(ControlKind.Toggle, true).Value;
        Assert.Equal((on, on), review.Difference("context-menu-take-ownership"));
        Assert.Equal((TwoState.Label(ControlKind.Toggle, false).Value, on), review.Difference("context-menu-firewall"));
        // The imported plan is compared with the active one, and an accepted plan is applied with the settings.
        Assert.Equal(("Balanced", "Mine"), review.Difference("power-plan-selection"));
        // The item that already matches counts as reviewed, yet its decision reads false.
        Assert.False(review.DecisionOf("context-menu-take-ownership"));

        review.Decide("context-menu-firewall", true);
        review.Decide("context-menu-toggle-extensions", false);
        review.Decide("WindowsApps", false);
        review.Decide("power-plan-selection", true);
        Assert.Equal(5, review.ReviewedCount);

        await review.ApplyReviewedConfigAsync();

        // Only the two approved items run, power plan first. Take-ownership is not applied, since
        // it already matches.
        Assert.Equal(["power-plan-selection", "context-menu-firewall"], world.Execution.Applied);
        Assert.False(review.IsInReviewMode);
        var setAside = Assert.Single(Assert.Single(dialogs.Asked).Sections);
        // The heading's argument is the four set-aside rows.
        Assert.Equal("Config_SetAside_Format:4", setAside.Heading);
        // Rejected and unknown items come first, then the apps by display name.
        Assert.Equal(["Gone", "context-menu-toggle-extensions", "Copilot", "OneNote"], setAside.Rows.Select(row => row.Title));
    }
}
