using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Jaltanix.UI.Features.Optimize.ViewModels;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>
/// A control that edits or shows one setting. While loaded it follows the setting's changes; it lets
/// go of them when unloaded, so a long-lived setting does not keep it alive.
/// </summary>
public partial class SettingBoundControl : UserControl
{
    public static readonly DependencyProperty SettingProperty = DependencyProperty.Register(
        nameof(Setting), typeof(SettingItemViewModel), typeof(SettingBoundControl),
        new PropertyMetadata(null, (d, _) => ((SettingBoundControl)d).Follow()));

    private SettingItemViewModel? _followed;

    public SettingBoundControl()
    {
        Loaded += (_, _) => Follow();
        Unloaded += (_, _) => Observe(null);
    }

    public SettingItemViewModel? Setting
    {
        get => (SettingItemViewModel?)GetValue(SettingProperty);
        set => SetValue(SettingProperty, value);
    }

    /// <summary>
    /// The accessible name of an input: the setting's name, and for a power pair which of the two
    /// values it edits, so the two boxes are told apart.
    /// </summary>
    public static string InputAutomationName(SettingItemViewModel? setting, SettingInputMode mode, string? name) =>
        setting is null || mode == SettingInputMode.Single
            ? name ?? string.Empty
            : $"{name}, {(mode == SettingInputMode.Ac ? setting.PluggedInText : setting.OnBatteryText)}";

    /// <summary>Called when the setting is handed over or one of its values changed; code-built inputs refresh here.</summary>
    protected virtual void OnSettingChanged(SettingItemViewModel? setting)
    {
    }

    private void Follow()
    {
        // Changes made while unloaded were missed, so the control refreshes on every load.
        if (IsLoaded)
            Observe(Setting);
        OnSettingChanged(Setting);
    }

    private void Observe(SettingItemViewModel? setting)
    {
        if (ReferenceEquals(_followed, setting))
            return;
        if (_followed is not null)
            _followed.PropertyChanged -= OnSettingPropertyChanged;
        _followed = setting;
        if (setting is not null)
            setting.PropertyChanged += OnSettingPropertyChanged;
    }

    private void OnSettingPropertyChanged(object? sender, PropertyChangedEventArgs e) => OnSettingChanged(Setting);
}
