/*
 * Each button picks the first option flagged recommended or default and passes it to SelectOption
 * for the current Mode. The visibility of both buttons is recomputed in OnSettingChanged. That
 * happens when the setting is replaced, when one of its properties changes while loaded, and when
 * Mode changes. The localization service is resolved from App.Services in the constructor, so the
 * container must be built before the first instance is created.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.UI.Features.Optimize.ViewModels;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>
/// One-click buttons beside an input that set it to the recommended option or to the Windows
/// default. A button shows only while its option exists and is not already the value.
/// </summary>
public sealed partial class SettingQuickSetButtons : SettingBoundControl
{
    public static readonly DependencyProperty ModeProperty = DependencyProperty.Register(
        nameof(Mode), typeof(SettingInputMode), typeof(SettingQuickSetButtons),
        new PropertyMetadata(SettingInputMode.Single, (d, _) => ((SettingQuickSetButtons)d).OnSettingChanged(((SettingQuickSetButtons)d).Setting)));

    private readonly Button _recommended = new();
    private readonly Button _default = new();

    public SettingQuickSetButtons()
    {
        var localization = App.Services.GetRequiredService<ILocalizationService>();
        Describe(_recommended, "\uE734", localization.GetString("QuickActions_ApplyRecommended"));
        Describe(_default, "\uE777", localization.GetString("QuickActions_ResetDefaults"));
        _recommended.Click += (_, _) => Set(o => o.IsRecommended);
        _default.Click += (_, _) => Set(o => o.IsDefault);
        var panel = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4 };
        panel.Children.Add(_recommended);
        panel.Children.Add(_default);
        Content = panel;
    }

    public SettingInputMode Mode
    {
        get => (SettingInputMode)GetValue(ModeProperty);
        set => SetValue(ModeProperty, value);
    }

    protected override void OnSettingChanged(SettingItemViewModel? setting)
    {
        _recommended.Visibility = Offers(setting, o => o.IsRecommended);
        _default.Visibility = Offers(setting, o => o.IsDefault);
    }

    private Visibility Offers(SettingItemViewModel? setting, Func<ComboBoxDisplayOption, bool> kind)
    {
        // FindIndex gives the first match, or -1 without a setting. Example: with options Off, On
        // (recommended) and Auto (default), and index 1 for the mode, recommended is hidden (1
        // equals 1) and default shows (2).
        var index = setting?.ComboBoxOptions.ToList().FindIndex(o => kind(o)) ?? -1;
        // index is 0 or more only when setting is non-null, so the null-forgiving access is
        // reached only then.
        return index >= 0 && index != setting!.ComboIndexForMode(Mode) ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>A small glyph button; its text is the tooltip and the accessible name.</summary>
    private static void Describe(Button button, string glyph, string text)
    {
        button.Content = new FontIcon { Glyph = glyph, FontSize = 12 };
        button.Padding = new Thickness(6);
        ToolTipService.SetToolTip(button, text);
        AutomationProperties.SetName(button, text);
    }

    private void Set(Func<ComboBoxDisplayOption, bool> kind)
    {
        // FirstOrDefault matches the same first flagged option that Offers found; if none matches,
        // nothing is selected.
        if (Setting is { } setting && setting.ComboBoxOptions.FirstOrDefault(kind) is { } option)
            setting.SelectOption(Mode, option);
    }
}
