/*
 * Holds one setting's card, stretched across the row, and keeps its accessible name equal to the
 * setting's Name through the property's change callback.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Jaltanix.UI.Features.Optimize.ViewModels;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>The stretched holder of one setting's card; screen readers announce it by the setting's name.</summary>
public sealed partial class SettingsCardItem : ContentControl
{
    /// <summary>
    /// A null setting or a null Name sets an empty name, so the previous setting's name is not left
    /// behind.
    /// </summary>
    public static readonly DependencyProperty SettingProperty = DependencyProperty.Register(
        nameof(Setting), typeof(SettingItemViewModel), typeof(SettingsCardItem),
        new PropertyMetadata(null, (d, e) => AutomationProperties.SetName(d, (e.NewValue as SettingItemViewModel)?.Name ?? string.Empty)));

    public SettingsCardItem()
    {
        HorizontalAlignment = HorizontalAlignment.Stretch;
        HorizontalContentAlignment = HorizontalAlignment.Stretch;
        // The holder itself is not a tab stop, so Tab skips it.
        IsTabStop = false;
    }

    public SettingItemViewModel? Setting
    {
        get => (SettingItemViewModel?)GetValue(SettingProperty);
        set => SetValue(SettingProperty, value);
    }
}
