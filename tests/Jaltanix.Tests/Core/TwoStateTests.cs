using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Localization;
using Xunit;

namespace Jaltanix.Tests.Core;

public class TwoStateTests
{
    private static readonly WinBuild Build = new(26100, 0);

    [Fact]
    public void A_checkbox_is_checked_or_unchecked_and_a_switch_enabled_or_disabled()
    {
        Assert.Equal(LocKey.Common.Checked, TwoState.Label(ControlKind.CheckBox, true));
        Assert.Equal(LocKey.Common.Unchecked, TwoState.Label(ControlKind.CheckBox, false));
        Assert.Equal(LocKey.Common.Enabled, TwoState.Label(ControlKind.SingleToggle, true));
        Assert.Equal(LocKey.Common.Disabled, TwoState.Label(ControlKind.SingleToggle, false));
        Assert.False(TwoState.Is(ControlKind.Action));
    }

    [Theory]
    [InlineData("context-menu-classic", true, false)]
    [InlineData("context-menu-ask-copilot", false, true)]
    public void Recommended_and_default_are_read_from_the_state_roles(string id, bool recommended, bool windowsDefault)
    {
        var setting = SettingCatalog.Find(id)!;

        Assert.True(TwoState.Matches(setting.States, setting.Control));
        Assert.Equal(recommended, TwoState.GetRecommended(setting, Build));
        Assert.Equal(windowsDefault, TwoState.GetDefault(setting, Build));
    }

    [Fact]
    public void A_role_limited_to_other_builds_is_no_mark()
    {
        var setting = new Setting
        {
            States =
            [
                new() { Label = LocKey.Common.Enabled, Roles = [new StateRole(RoleKind.Recommended, BuildRange.Between(26100, int.MaxValue))] },
                new() { Label = LocKey.Common.Disabled },
            ],
        };

        Assert.True(TwoState.GetRecommended(setting, Build));
        Assert.Null(TwoState.GetRecommended(setting, new WinBuild(22631, 0)));
    }
}
