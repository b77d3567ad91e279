/*
 * Builds a warning-coloured restart bar: a message beside a button whose label gives way to a ring
 * and text while restarting, loaded only while the bar is visible.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Jaltanix.UI.Features.Common.Helpers;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>The tree of PendingRestartBar.xaml, built in code.</summary>
public sealed partial class PendingRestartBar
{
    private CodeBindings Bindings;

    private void InitializeComponent()
    {
        var b = Bindings = new CodeBindings(() => ViewModel);

        var message = b.Text("Message");
        message.Style = CodeBuiltStyle.Named("BodyTextBlockStyle");
        message.IsTextSelectionEnabled = true;
        message.VerticalAlignment = VerticalAlignment.Center;
        message.Foreground = (Brush)Application.Current.Resources["InfoBarWarningSeverityForegroundBrush"];

        var restartLabel = b.Text("ButtonText");
        b.Set(restartLabel, UIElement.VisibilityProperty, "IsRestarting", CodeBindings.Converter(value => LoadWhen.Not(value is true) ? Visibility.Visible : Visibility.Collapsed));

        var ring = new ProgressRing { Width = 16, Height = 16 };
        b.Set(ring, ProgressRing.IsActiveProperty, "IsRestarting");
        var restartingText = b.Text("RestartingText");
        restartingText.Style = CodeBuiltStyle.Named("CaptionTextBlockStyle");
        restartingText.VerticalAlignment = VerticalAlignment.Center;
        var restartingPanel = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, Children = { ring, restartingText } };
        b.Load(restartingPanel, "IsRestarting");

        var button = new Button { VerticalAlignment = VerticalAlignment.Center, Content = new Grid { Children = { restartLabel, restartingPanel } } };
        b.Set(button, ButtonBase.CommandProperty, "RestartCommand");
        b.Set(button, Control.IsEnabledProperty, "CanRestart");
        b.Set(button, AutomationProperties.NameProperty, "ButtonText");
        Grid.SetColumn(button, 1);

        var layout = new Grid { Children = { message, button } };
        layout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        layout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var restartCard = new Border
        {
            Padding = new Thickness(16, 12, 16, 12),
            Margin = new Thickness(-8, -8, -8, 16),
            Background = (Brush)Application.Current.Resources["InfoBarWarningSeverityBackgroundBrush"],
            RenderTransform = new TranslateTransform(),
            Child = layout,
        };
        b.Load(restartCard, "IsBarVisible");
        b.Set(restartCard, ToolTipService.ToolTipProperty, "TooltipText");

        Content = restartCard;
    }
}
