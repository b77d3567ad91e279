/*
 * Lays out the review-mode bar as one grid row: title, description, status, then the action
 * buttons. The grid, description and status are kept in fields.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Jaltanix.UI.Features.Common.Helpers;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>The tree of ReviewModeBar.xaml, built in code.</summary>
public sealed partial class ReviewModeBar
{
    private CodeBindings Bindings;
    private Grid BarGrid;
    private TextBlock ReviewModeDescriptionText;
    private TextBlock ReviewModeStatusText;

    private void InitializeComponent()
    {
        var b = Bindings = new CodeBindings(() => ViewModel);

        BarGrid = new Grid { ColumnSpacing = 12, RowSpacing = 4 };
        BarGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        BarGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        BarGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        BarGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        BarGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

        var title = b.Text("ReviewModeTitleText");
        title.VerticalAlignment = VerticalAlignment.Center;
        title.Style = CodeBuiltStyle.Named("BodyStrongTextBlockStyle");
        BarGrid.Children.Add(title);

        ReviewModeDescriptionText = b.Text("ReviewModeDescriptionText");
        ReviewModeDescriptionText.VerticalAlignment = VerticalAlignment.Center;
        ReviewModeDescriptionText.TextWrapping = TextWrapping.Wrap;
        Grid.SetColumn(ReviewModeDescriptionText, 1);
        BarGrid.Children.Add(ReviewModeDescriptionText);

        ReviewModeStatusText = b.Text("ReviewModeStatusText");
        ReviewModeStatusText.VerticalAlignment = VerticalAlignment.Center;
        ReviewModeStatusText.TextWrapping = TextWrapping.Wrap;
        b.Set(ReviewModeStatusText, ToolTipService.ToolTipProperty, "ReviewModeSetAsideDetail");
        Grid.SetColumn(ReviewModeStatusText, 2);
        BarGrid.Children.Add(ReviewModeStatusText);

        var acceptAllButton = new Button { Content = b.Text("ReviewModeAcceptAllRemainingText") };
        b.Load(acceptAllButton, "CanAcceptAllRemaining");
        b.Set(acceptAllButton, AutomationProperties.NameProperty, "ReviewModeAcceptAllRemainingText");
        acceptAllButton.Click += ReviewModeAcceptAllRemainingButton_Click;

        var cancelButton = new Button { Content = b.Text("ReviewModeCancelButtonText") };
        b.Set(cancelButton, AutomationProperties.NameProperty, "ReviewModeCancelButtonText");
        b.Set(cancelButton, ToolTipService.ToolTipProperty, "ReviewModeCancelButtonText");
        cancelButton.Click += ReviewModeCancelButton_Click;

        var applyButton = new Button { Content = b.Text("ReviewModeApplyButtonText"), Style = CodeBuiltStyle.Named("AccentButtonStyle") };
        b.Set(applyButton, Control.IsEnabledProperty, "CanApplyReviewedConfig");
        b.Set(applyButton, AutomationProperties.NameProperty, "ReviewModeApplyButtonText");
        b.Set(applyButton, AutomationProperties.HelpTextProperty, "ReviewModeApplyBlockedTooltip");
        applyButton.Click += ReviewModeApplyButton_Click;
        Grid.SetColumn(applyButton, 1);

        // The tooltip sits on this grid so it still shows while the apply button is disabled.
        var exitButtons = new Grid { ColumnSpacing = 8, Children = { cancelButton, applyButton } };
        exitButtons.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        exitButtons.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        b.Set(exitButtons, ToolTipService.ToolTipProperty, "ReviewModeApplyBlockedTooltip");

        var actions = new StackPanel
        {
            VerticalAlignment = VerticalAlignment.Center,
            Orientation = Orientation.Horizontal,
            Spacing = 8,
            Children = { acceptAllButton, exitButtons },
        };
        Grid.SetColumn(actions, 3);
        BarGrid.Children.Add(actions);

        Content = BarGrid;
    }
}
