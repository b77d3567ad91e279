/*
 * Builds the builder bar in three columns: title and description, the target choice with its
 * options, and the save and cancel buttons.
 */
using CommunityToolkit.WinUI.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Jaltanix.UI.Features.Common.Helpers;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>The tree of BuilderModeBar.xaml, built in code.</summary>
public sealed partial class BuilderModeBar
{
    private CodeBindings Bindings;
    private Grid BarGrid;
    private TextBlock BuilderModeDescriptionText;
    private WrapPanel BuilderTargetPanel;
    private CheckBox BuilderOtherHardwareCheck;

    /// <summary>
    /// Two save controls sit side by side: IsConfigTarget loads a menu that saves as config or
    /// profile, and IsAutounattendTarget loads a single save button.
    /// </summary>
    private void InitializeComponent()
    {
        var b = Bindings = new CodeBindings(() => ViewModel);

        BarGrid = new Grid { Padding = new Thickness(16, 8, 16, 8), ColumnSpacing = 12 };
        BarGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        BarGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        BarGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var title = b.Text("BuilderModeTitleText");
        title.Style = CodeBuiltStyle.Named("BodyStrongTextBlockStyle");
        BuilderModeDescriptionText = b.Text("BuilderModeDescriptionText");
        BuilderModeDescriptionText.Style = CodeBuiltStyle.Named("CaptionTextBlockStyle");
        BuilderModeDescriptionText.TextWrapping = TextWrapping.Wrap;
        BarGrid.Children.Add(new StackPanel { VerticalAlignment = VerticalAlignment.Center, Children = { title, BuilderModeDescriptionText } });

        var configRadio = new RadioButton { GroupName = "BuilderTarget" };
        b.Set(configRadio, ContentControl.ContentProperty, "BuilderConfigTargetText");
        b.Set(configRadio, ToggleButton.IsCheckedProperty, "IsConfigTarget");
        configRadio.Checked += BuilderConfigRadio_Checked;

        var autounattendRadio = new RadioButton { GroupName = "BuilderTarget" };
        b.Set(autounattendRadio, ContentControl.ContentProperty, "BuilderAutounattendTargetText");
        b.Set(autounattendRadio, ToggleButton.IsCheckedProperty, "IsAutounattendTarget");
        autounattendRadio.Checked += BuilderAutounattendRadio_Checked;

        var windowsFlyout = new MenuFlyout { Placement = FlyoutPlacementMode.Bottom };
        windowsFlyout.Opening += BuilderTargetWindowsFlyout_Opening;
        var windowsButton = new DropDownButton { Content = b.Text("TargetWindowsText"), Flyout = windowsFlyout };
        b.Set(windowsButton, AutomationProperties.NameProperty, "TargetWindowsTooltip");
        b.Set(windowsButton, ToolTipService.ToolTipProperty, "TargetWindowsTooltip");

        BuilderOtherHardwareCheck = new CheckBox();
        b.Set(BuilderOtherHardwareCheck, ContentControl.ContentProperty, "ShowOtherHardwareText");
        b.Set(BuilderOtherHardwareCheck, ToggleButton.IsCheckedProperty, "ShowOtherHardware");
        b.Set(BuilderOtherHardwareCheck, ToolTipService.ToolTipProperty, "ShowOtherHardwareTooltip");
        BuilderOtherHardwareCheck.Checked += BuilderOtherHardwareCheck_Changed;
        BuilderOtherHardwareCheck.Unchecked += BuilderOtherHardwareCheck_Changed;

        BuilderTargetPanel = new WrapPanel
        {
            HorizontalSpacing = 8,
            VerticalSpacing = 4,
            VerticalAlignment = VerticalAlignment.Center,
            Children = { configRadio, autounattendRadio, windowsButton, BuilderOtherHardwareCheck },
        };
        Grid.SetColumn(BuilderTargetPanel, 1);
        BarGrid.Children.Add(BuilderTargetPanel);

        var saveAsConfigItem = new MenuFlyoutItem { Command = ViewModel.SaveAsConfigCommand };
        b.Set(saveAsConfigItem, MenuFlyoutItem.TextProperty, "SaveAsConfigText");
        var saveAsProfileItem = new MenuFlyoutItem { Command = ViewModel.SaveAsProfileCommand };
        b.Set(saveAsProfileItem, MenuFlyoutItem.TextProperty, "SaveAsProfileText");
        var saveMenuButton = new DropDownButton
        {
            Content = b.Text("BuilderSaveButtonText"),
            Style = CodeBuiltStyle.Named("AccentButtonStyle"),
            Flyout = new MenuFlyout { Placement = FlyoutPlacementMode.Bottom, Items = { saveAsConfigItem, saveAsProfileItem } },
        };
        b.Load(saveMenuButton, "IsConfigTarget");
        b.Set(saveMenuButton, AutomationProperties.NameProperty, "BuilderSaveButtonText");

        var saveButton = new Button { Content = b.Text("BuilderSaveButtonText"), Style = CodeBuiltStyle.Named("AccentButtonStyle") };
        b.Load(saveButton, "IsAutounattendTarget");
        b.Set(saveButton, AutomationProperties.NameProperty, "BuilderSaveButtonText");
        saveButton.Click += BuilderSaveButton_Click;

        var cancelButton = new Button { Content = b.Text("BuilderCancelButtonText") };
        b.Set(cancelButton, AutomationProperties.NameProperty, "BuilderCancelButtonText");
        cancelButton.Click += BuilderCancelButton_Click;

        var actions = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 8,
            VerticalAlignment = VerticalAlignment.Center,
            Children = { saveMenuButton, saveButton, cancelButton },
        };
        Grid.SetColumn(actions, 2);
        BarGrid.Children.Add(actions);

        Content = BarGrid;
    }
}
