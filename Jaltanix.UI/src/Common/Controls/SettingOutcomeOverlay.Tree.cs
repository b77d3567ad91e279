/*
 * Shows an icon and a text for a setting's outcome, both collapsed until a refresh decides
 * otherwise. Refresh computes their visibility, icon, text and tooltip from the setting's values
 * and Mode. While the setting is applying, it dims the panel and changes its hit-testing and
 * accessibility view. Changes to Mode, IsTwoState or IsInteractive redo the whole refresh, because
 * none of them are setting properties that Follow would report.
 */
using FluentIcons.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>The tree of SettingOutcomeOverlay.xaml, built in code.</summary>
public sealed partial class SettingOutcomeOverlay
{
    private StackPanel _panel;
    private FluentIcon OutcomeIcon;
    private TextBlock OutcomeText;

    private void InitializeComponent()
    {
        OutcomeIcon = new FluentIcon { Visibility = Visibility.Collapsed };
        OutcomeText = new TextBlock { Visibility = Visibility.Collapsed };
        // IsHitTestVisible falls back to false while there is no setting.
        _panel = new StackPanel { Orientation = Orientation.Horizontal, IsHitTestVisible = false, Children = { OutcomeIcon, OutcomeText } };
        Content = _panel;

        var followSetting = CodeBindings.Follow(this, () => Setting, Refresh);
        RegisterPropertyChangedCallback(SettingProperty, (_, _) => followSetting());
        RegisterPropertyChangedCallback(ModeProperty, (_, _) => Refresh(null));
        RegisterPropertyChangedCallback(IsTwoStateProperty, (_, _) => Refresh(null));
        RegisterPropertyChangedCallback(IsInteractiveProperty, (_, _) => Refresh(null));
    }

    /// <summary>
    /// The function bindings; each runs again only when one of its arguments changed, and none
    /// runs without a setting.
    /// </summary>
    private void Refresh(string? changed)
    {
        if (Setting is not { } setting)
        {
            return;
        }
        if (changed is null or nameof(setting.IsApplying))
        {
            // IsInteractive is read here but is not a setting property, so changing it reaches
            // this step only through the full refresh.
            _panel.IsHitTestVisible = HitTestable(IsInteractive, setting.IsApplying);
            _panel.Opacity = OpacityFor(setting.IsApplying);
            AutomationProperties.SetAccessibilityView(_panel, AccessibilityViewFor(setting.IsApplying));
        }
        if (changed is null or nameof(setting.Outcome) or nameof(setting.AcValue) or nameof(setting.DcValue) or nameof(setting.SelectedValue))
        {
            // IsTwoState affects only the tooltip; like Mode, it is handled by the full refresh.
            ToolTipService.SetToolTip(_panel, Tooltip(setting, Mode, IsTwoState, setting.Outcome, setting.AcValue, setting.DcValue, setting.SelectedValue));
            OutcomeIcon.Visibility = ShowsIcon(setting, Mode, setting.Outcome, setting.AcValue, setting.DcValue, setting.SelectedValue) ? Visibility.Visible : Visibility.Collapsed;
            OutcomeIcon.Icon = Icon(setting, Mode, setting.Outcome, setting.AcValue, setting.DcValue, setting.SelectedValue);
            OutcomeText.Visibility = Shows(setting, Mode, setting.Outcome, setting.AcValue, setting.DcValue, setting.SelectedValue) ? Visibility.Visible : Visibility.Collapsed;
            OutcomeText.Text = Text(setting, Mode, setting.Outcome, setting.AcValue, setting.DcValue, setting.SelectedValue);
        }
    }
}
