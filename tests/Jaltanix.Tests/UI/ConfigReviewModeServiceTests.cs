using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.UI.Features.Common.Services;
using Xunit;

namespace Jaltanix.Tests.UI;

public class ConfigReviewModeServiceTests
{
    [Fact]
    public async Task A_reviewed_config_applies_only_what_differs_once_the_rest_is_accepted()
    {
        var world = new ProfileWorld();
        world.Set("context-menu-take-ownership", true);
        world.Set("context-menu-firewall", false);
        var applied = new RecordingApply();
        var review = new ConfigReviewModeService(world.Machine, applied, world.ConfigLoad, null!, world.Localization);
        var config = new JaltanixConfigFile
        {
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
                            new() { Id = "context-menu-gone", Name = "Gone", IsSelected = true },
                        ],
                    },
                },
            },
        };

        await review.EnterAsync(config);

        Assert.True(review.IsInReviewMode);
        Assert.Equal((2, 1, 1), (review.TotalCount, review.MatchingCount, review.ReviewedCount));
        Assert.Equal(["Gone"], review.SetAsideNames);

        review.AcceptAllRemaining();
        Assert.Equal(2, review.ReviewedCount);

        await review.ApplyReviewedConfigAsync();
        Assert.Equal([new ApplyAction("context-menu-firewall", TwoState.Label(ControlKind.Toggle, true))], applied.Actions);
        Assert.False(review.IsInReviewMode);
    }

    private sealed class RecordingApply : ISettingApplicationService
    {
        internal readonly List<ApplyAction> Actions = [];

        public Task<SettingApplyResult> ApplyAsync(ApplyAction action)
        {
            Actions.Add(action);
            return Task.FromResult(new SettingApplyResult([action.SettingId], []));
        }
    }
}
