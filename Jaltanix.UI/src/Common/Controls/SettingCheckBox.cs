using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Jaltanix.UI.Features.Optimize.ViewModels;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>A checkbox setting.</summary>
public sealed partial class SettingCheckBox : SettingBoundControl
{
    private readonly CheckBox _box = new() { MinWidth = 0 };

    public SettingCheckBox()
    {
        Content = _box;
        // Click, not Checked: only the user's click applies, never a refresh of IsChecked.
        _box.Click += (_, _) => Setting?.OnCheckBoxChanged(_box.IsChecked == true);
    }

    protected override void OnSettingChanged(SettingItemViewModel? setting)
    {
        _box.IsChecked = setting?.IsSelected ?? false;
        AutomationProperties.SetName(_box, setting?.Name ?? string.Empty);
    }
}
