/*
 * Tests a power setting's view model, which keeps an AC and a DC value, each with its own
 * detection outcome, against a drop-down of two options: Never = 0 and 1 hour = 60. PowerSetting
 * wires ApplyChange to record the applied mode in _applied, so tests can see whether a pick
 * reached the apply step. Outcomes drive what each mode's drop-down and overlay show. A Custom or
 * Undetermined mode hides its value behind a badge, and the setting's overall Outcome is the more
 * doubtful of the two. Expected texts are the resource keys EchoLocalization hands back.
 */
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Controls;
using Jaltanix.UI.Features.Optimize.ViewModels;
using Microsoft.UI.Xaml;
using Xunit;

namespace Jaltanix.Tests.UI;

public class SettingItemViewModelTests
{
    /// <summary>
    /// Modes passed to ApplyChange, in call order; empty means no pick was applied.
    /// </summary>
    private readonly List<SettingInputMode> _applied = [];

    private SettingItemViewModel PowerSetting()
    {
        var setting = new SettingItemViewModel("power-sleep-timeout", new EchoLocalization(), new FakeLog())
        {
            ApplyChange = (_, mode) =>
            {
                _applied.Add(mode);
                return Task.CompletedTask;
            },
        };
        setting.ComboBoxOptions = [new ComboBoxDisplayOption("Never", 0), new ComboBoxDisplayOption("1 hour", 60)];
        // AC holds 60, which is option index 1, and DC holds 0, which is option index 0. So a DC
        // index of -1 later comes from its outcome, not from a missing option.
        setting.AcValue = 60;
        setting.DcValue = 0;
        return setting;
    }

    [Fact]
    public void Each_mode_shows_its_own_outcome_and_the_setting_the_most_doubtful()
    {
        var setting = PowerSetting();
        setting.SetOutcome(SettingInputMode.Ac, SettingDetectionOutcome.Matched);
        setting.SetOutcome(SettingInputMode.Dc, SettingDetectionOutcome.Custom);

        Assert.Equal(SettingDetectionOutcome.Custom, setting.Outcome);
        // AC is Matched, so its drop-down selects index 1, the 60 option, and shows no overlay and
        // no tooltip.
        Assert.Equal(1, setting.ComboIndexForMode(SettingInputMode.Ac));
        Assert.Equal(Visibility.Collapsed, setting.OverlayVisibilityForMode(SettingInputMode.Ac));
        Assert.Null(setting.OverlayTooltipForMode(SettingInputMode.Ac, false));
        // The badge explains the DC value, so its drop-down shows no option.
        Assert.Equal(-1, setting.ComboIndexForMode(SettingInputMode.Dc));
        Assert.Equal(Visibility.Visible, setting.OverlayVisibilityForMode(SettingInputMode.Dc));
        Assert.False(setting.OverlayShowsIconForMode(SettingInputMode.Dc));
        Assert.Equal("Common_CustomState_ShortLabel", setting.OverlayTextForMode(SettingInputMode.Dc));
        Assert.Equal("Common_CustomBanner_Selection", setting.OverlayTooltipForMode(SettingInputMode.Dc, false));
    }

    [Fact]
    public void An_unreadable_state_gets_an_icon_and_leaves_the_number_box_empty()
    {
        var setting = PowerSetting();
        // Only AC gets a number. DC, being Undetermined, reads NaN, which leaves its number box
        // empty.
        setting.AcNumericValue = 15;
        setting.SetOutcome(SettingInputMode.Dc, SettingDetectionOutcome.Undetermined);

        Assert.True(setting.OverlayShowsIconForMode(SettingInputMode.Dc));
        // True asks for the toggle wording of the tooltip, as the key's _Toggle ending shows,
        // where false gave the _Selection wording above.
        Assert.Equal("Common_UndeterminedBanner_Toggle", setting.OverlayTooltipForMode(SettingInputMode.Dc, true));
        Assert.True(double.IsNaN(setting.NumericValueForMode(SettingInputMode.Dc)));
        Assert.Equal(15, setting.NumericValueForMode(SettingInputMode.Ac));
    }

    [Fact]
    public void Picking_an_option_applies_that_mode_and_clears_its_badge()
    {
        var setting = PowerSetting();
        setting.SetOutcome(SettingInputMode.Dc, SettingDetectionOutcome.Custom);

        // Option 1 carries 60, which differs from DC's 0. So the pick applies DC once, stores 60,
        // resets DC's outcome to Matched and ends with IsApplying false.
        setting.SelectOption(SettingInputMode.Dc, setting.ComboBoxOptions[1]);

        Assert.Equal([SettingInputMode.Dc], _applied);
        Assert.Equal(60, setting.DcValue);
        Assert.Equal(SettingDetectionOutcome.Matched, setting.OutcomeForMode(SettingInputMode.Dc));
        Assert.Equal(1, setting.ComboIndexForMode(SettingInputMode.Dc));
        Assert.False(setting.IsApplying);
    }

    [Fact]
    public void Picking_what_a_mode_already_holds_applies_nothing()
    {
        var setting = PowerSetting();
        setting.SetOutcome(SettingInputMode.Ac, SettingDetectionOutcome.Matched);

        // AC already holds 60, the value of option 1, so nothing reaches ApplyChange.
        setting.SelectOption(SettingInputMode.Ac, setting.ComboBoxOptions[1]);

        Assert.Empty(_applied);
    }

}
