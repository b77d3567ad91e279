using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Jaltanix.UI.Features.Optimize.ViewModels;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>An on/off setting, with the outcome badge of a state that is neither.</summary>
public sealed partial class SettingToggleSwitch : SettingBoundControl
{
    private readonly ToggleSwitch _toggle = new();
    private readonly SettingOutcomeOverlay _overlay = new() { IsTwoState = true };
    private bool _refreshing;

    public SettingToggleSwitch()
    {
        var panel = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        panel.Children.Add(_overlay);
        panel.Children.Add(_toggle);
        Content = panel;
        // Only the user's flip applies: a refresh sets IsOn too, and on a card whose state is neither
        // on nor off that would apply a change nobody asked for.
        _toggle.Toggled += (_, _) =>
        {
            if (!_refreshing)
                Setting?.OnCheckBoxChanged(_toggle.IsOn);
        };
    }

    protected override void OnSettingChanged(SettingItemViewModel? setting)
    {
        _overlay.Setting = setting;
        _refreshing = true;
        _toggle.IsOn = setting?.IsSelected ?? false;
        _refreshing = false;
        AutomationProperties.SetName(_toggle, setting?.Name ?? string.Empty);
    }
}
