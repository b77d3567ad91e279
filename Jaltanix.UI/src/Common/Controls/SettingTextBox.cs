using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Windows.System;
using Jaltanix.UI.Features.Optimize.ViewModels;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>A text setting, applied when the box loses focus or Enter is pressed, not on every key.</summary>
public sealed partial class SettingTextBox : SettingBoundControl
{
    private readonly TextBox _box = new() { MinWidth = 200 };

    public SettingTextBox()
    {
        Content = _box;
        _box.LostFocus += (_, _) => Setting?.CommitText(_box.Text);
        _box.KeyDown += (_, e) =>
        {
            if (e.Key == VirtualKey.Enter)
                Setting?.CommitText(_box.Text);
        };
    }

    protected override void OnSettingChanged(SettingItemViewModel? setting)
    {
        // Text being typed is left alone; the setting's value shows once the box is left.
        if (_box.FocusState == Microsoft.UI.Xaml.FocusState.Unfocused)
            _box.Text = setting?.SelectedValue?.ToString() ?? string.Empty;
        AutomationProperties.SetName(_box, setting?.Name ?? string.Empty);
    }
}
