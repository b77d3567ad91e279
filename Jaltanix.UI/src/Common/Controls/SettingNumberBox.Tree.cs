/*
 * Places quick-set buttons beside a NumberBox, with an outcome overlay in the same grid cell as
 * the box so it is drawn over it. RefreshInput copies the setting's value for the current Mode,
 * its bounds, its name and its outcome into the box. A null argument redoes all of them, while a
 * property name redoes only the matching step.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>The tree of SettingNumberBox.xaml, built in code.</summary>
public sealed partial class SettingNumberBox
{
    private NumberBox _input;
    private Border Overlay;

    private void InitializeComponent()
    {
        var b = new CodeBindings(() => this);

        var quickSet = new SettingQuickSetButtons();
        b.Set(quickSet, SettingQuickSetButtons.SettingProperty, "Setting");
        b.Set(quickSet, SettingQuickSetButtons.ModeProperty, "Mode");

        _input = new NumberBox();
        _input.ValueChanged += OnValueChanged;
        _input.Loaded += OnLoaded;

        var outcome = new SettingOutcomeOverlay();
        b.Set(outcome, SettingOutcomeOverlay.SettingProperty, "Setting");
        b.Set(outcome, SettingOutcomeOverlay.ModeProperty, "Mode");
        Overlay = new Border { Child = outcome, Visibility = Visibility.Collapsed };

        Content = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 8,
            Children = { quickSet, new Grid { Children = { _input, Overlay } } },
        };

        var followSetting = CodeBindings.Follow(this, () => Setting, RefreshInput);
        RegisterPropertyChangedCallback(SettingProperty, (_, _) => followSetting());
        RegisterPropertyChangedCallback(ModeProperty, (_, _) => RefreshInput(null));
    }

    /// <summary>
    /// The function bindings; each runs again only when one of its arguments changed, and none
    /// runs without a setting.
    /// </summary>
    private void RefreshInput(string? changed)
    {
        if (Setting is not { } setting)
        {
            return;
        }
        if (changed is null or nameof(setting.NumericValue) or nameof(setting.AcNumericValue) or nameof(setting.DcNumericValue))
        {
            // Any of the three numeric values can matter, because ValueFor chooses among them by
            // Mode.
            _input.Value = ValueFor(setting, Mode, setting.NumericValue, setting.AcNumericValue, setting.DcNumericValue);
        }
        if (changed is null or nameof(setting.MinValue))
        {
            _input.Minimum = AsDouble(setting.MinValue);
        }
        if (changed is null or nameof(setting.MaxValue))
        {
            _input.Maximum = AsDouble(setting.MaxValue);
        }
        if (changed is null or nameof(setting.Name))
        {
            AutomationProperties.SetName(_input, InputAutomationName(setting, Mode, setting.Name));
        }
        if (changed is null or nameof(setting.Outcome))
        {
            // The overlay covers the box only while the outcome is undetermined; otherwise it is
            // collapsed and the box is reachable.
            Overlay.Visibility = IsUndetermined(setting.Outcome) ? Visibility.Visible : Visibility.Collapsed;
            ToolTipService.SetToolTip(Overlay, OutcomeTooltip(setting, Mode, setting.Outcome));
        }
    }
}
