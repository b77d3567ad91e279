/*
 * Hosts a number box bound to an inherited Setting view model, with Mode choosing which of the
 * setting's values it shows and edits. Static helpers feed bindings with the shown value, an
 * undetermined flag and a tooltip, and load and value-change events are passed on to the setting.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.UI.Features.Optimize.ViewModels;

namespace Jaltanix.UI.Features.Common.Controls;

public sealed partial class SettingNumberBox : SettingBoundControl
{
    /// <summary>
    /// Defaults to Single, so a box with no Mode set reads and writes the setting's single value.
    /// </summary>
    public static readonly DependencyProperty ModeProperty =
        DependencyProperty.Register(nameof(Mode), typeof(SettingInputMode), typeof(SettingNumberBox), new PropertyMetadata(SettingInputMode.Single));

    public SettingNumberBox()
    {
        InitializeComponent();
    }

    public SettingInputMode Mode
    {
        get => (SettingInputMode)GetValue(ModeProperty);
        set => SetValue(ModeProperty, value);
    }

    /// <summary>
    /// Falls back to 0 when no setting is bound.
    /// </summary>
    public static double ValueFor(SettingItemViewModel? setting, SettingInputMode mode, int single, int ac, int dc)
        => setting?.NumericValueForMode(mode) ?? 0;

    public static double AsDouble(int value) => value;

    public static bool IsUndetermined(SettingDetectionOutcome outcome) => outcome == SettingDetectionOutcome.Undetermined;

    public static string? OutcomeTooltip(SettingItemViewModel? setting, SettingInputMode mode, SettingDetectionOutcome outcome)
        => IsUndetermined(outcome) ? setting?.OverlayTooltipForMode(mode, false) : null;

    private void OnLoaded(object sender, RoutedEventArgs e) => Setting?.OnNumberBoxLoaded(sender);

    private void OnValueChanged(NumberBox sender, NumberBoxValueChangedEventArgs e)
    {
        var setting = Setting;
        // Without a bound setting the edit is dropped.
        if (setting == null) return;
        switch (Mode)
        {
            case SettingInputMode.Ac:
                setting.OnACNumberBoxValueChanged(e);
                break;
            case SettingInputMode.Dc:
                setting.OnDCNumberBoxValueChanged(e);
                break;
            // Single and any mode other than Ac or Dc land here.
            default:
                setting.OnNumberBoxValueChanged(e);
                break;
        }
    }
}
