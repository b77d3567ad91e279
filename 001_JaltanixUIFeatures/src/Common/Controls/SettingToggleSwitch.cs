using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Jaltanix.UI.Features.Optimize.ViewModels;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>An on/off setting, with the outcome badge of a state that is neither.</summary>
public sealed partial class SettingToggleSwitch : SettingBoundControl
{
    private readonly ToggleSwitch _toggle = new();
    private readonly SettingOutcomeOverlay _overlay = new() { IsTwoState = true };

    public SettingToggleSwitch()
    {
        var panel = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        panel.Children.Add(_overlay);
        panel.Children.Add(_toggle);
        Content = panel;
        // Refreshing sets IsOn too; the setting ignores a value it already holds.
        _toggle.Toggled += (_, _) => Setting?.OnCheckBoxChanged(_toggle.IsOn);
    }

    protected override void OnSettingChanged(SettingItemViewModel? setting)
    {
        _overlay.Setting = setting;
        _toggle.IsOn = setting?.IsSelected ?? false;
        AutomationProperties.SetName(_toggle, setting?.Name ?? string.Empty);
    }
}
