/*
 * Builds a row of three parts: the combo input, quick-set buttons in a fixed 24-wide column, and
 * an outcome overlay. The item and selection-box templates are held in static fields, so they are
 * built by the first instance and shared by every later one. RefreshInput copies the setting into
 * the input. A null argument redoes every step; this happens when Mode or PinnedWidth changes, and
 * through Follow when the setting is replaced. A property name redoes only the steps that read
 * that property.
 */
using FluentIcons.Common;
using FluentIcons.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>The tree of SettingComboBox.xaml, built in code.</summary>
public sealed partial class SettingComboBox
{
    // The app's SpaceSm / SpaceXs spacing resources, which no file of the tree defines.
    private const double SpaceSm = 8;
    private const double SpaceXs = 4;

    /// <summary>
    /// Built with ??= on first use, then reused by every instance.
    /// </summary>
    private static DataTemplate? _optionTemplate;
    private static DataTemplate? _selectionBoxTemplate;

    private ComboBoxEx Input;

    private void InitializeComponent()
    {
        var b = new CodeBindings(() => this);

        Input = new ComboBoxEx
        {
            HorizontalAlignment = HorizontalAlignment.Left,
            ItemTemplate = _optionTemplate ??= CodeTemplateHost.Create("SettingComboBox.Option", CreateOption),
            SelectionBoxItemTemplate = _selectionBoxTemplate ??= (DataTemplate)XamlReader.Load(
                "<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\">" +
                "<TextBlock Text=\"{Binding DisplayText, Mode=OneTime}\" VerticalAlignment=\"Center\" HorizontalAlignment=\"Left\" " +
                "TextWrapping=\"NoWrap\" TextTrimming=\"CharacterEllipsis\" /></DataTemplate>"),
        };
        b.Set(Input, FrameworkElement.WidthProperty, "PinnedWidth");
        Input.SelectionChanged += OnSelectionChanged;
        Input.DropDownClosed += OnDropDownClosed;
        Input.KeyDown += OnInputKeyDown;
        Input.Loaded += OnInputLoaded;
        Input.Unloaded += OnInputUnloaded;

        var quickSet = new SettingQuickSetButtons
        {
            Margin = new Thickness(SpaceSm),
            HorizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment = VerticalAlignment.Center,
        };
        b.Set(quickSet, SettingQuickSetButtons.ModeProperty, "Mode");
        b.Set(quickSet, SettingQuickSetButtons.SettingProperty, "Setting");
        Grid.SetColumn(quickSet, 1);

        var overlay = new SettingOutcomeOverlay { Margin = new Thickness(SpaceXs) };
        b.Set(overlay, SettingOutcomeOverlay.ModeProperty, "Mode");
        b.Set(overlay, SettingOutcomeOverlay.SettingProperty, "Setting");
        Grid.SetColumn(overlay, 2);

        var inputRow = new Grid
        {
            HorizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment = VerticalAlignment.Center,
            Children = { Input, quickSet, overlay },
        };
        inputRow.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        inputRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(24) });
        inputRow.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var root = new Grid { ColumnSpacing = SpaceSm, VerticalAlignment = VerticalAlignment.Center, Children = { inputRow } };
        for (int i = 0; i < 3; i++)
        {
            root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        }
        Content = root;

        var followSetting = CodeBindings.Follow(this, () => Setting, RefreshInput);
        RegisterPropertyChangedCallback(SettingProperty, (_, _) => followSetting());
        RegisterPropertyChangedCallback(ModeProperty, (_, _) => RefreshInput(null));
        RegisterPropertyChangedCallback(PinnedWidthProperty, (_, _) => RefreshInput(null));
    }

    /// <summary>
    /// The combo's function bindings; each runs again only when one of its arguments changed,
    /// and none runs without a setting.
    /// </summary>
    private void RefreshInput(string? changed)
    {
        // Runs before the null check, so the width limit follows PinnedWidth even without a
        // setting.
        Input.MaxWidth = MaxWidthForPin(PinnedWidth);
        if (Setting is not { } setting)
        {
            return;
        }
        if (changed is null or nameof(setting.Name))
        {
            AutomationProperties.SetName(Input, InputAutomationName(setting, Mode, setting.Name));
        }
        if (changed is null or nameof(setting.ShowsOptionStatus))
        {
            Input.MinWidth = MinWidthFor(PinnedWidth, setting.ShowsOptionStatus);
        }
        // The options go in before the index that points into them.
        if (changed is null or nameof(setting.ComboBoxOptions))
        {
            Input.ItemsSource = setting.ComboBoxOptions;
        }
        // ComboBoxOptions is listed because a new option list needs the index recomputed against
        // it, even when the values did not change.
        if (changed is null or nameof(setting.SelectedValue) or nameof(setting.AcValue) or nameof(setting.DcValue) or nameof(setting.ComboBoxOptions))
        {
            Input.SelectedIndex = IndexFor(setting, Mode, setting.SelectedValue, setting.AcValue, setting.DcValue, setting.ComboBoxOptions);
        }
        // The options are not read here, so a new option list leaves the tooltip as it was.
        if (changed is null or nameof(setting.Outcome) or nameof(setting.SelectedValue) or nameof(setting.AcValue) or nameof(setting.DcValue))
        {
            ToolTipService.SetToolTip(Input, OutcomeTooltip(setting, Mode, setting.Outcome, setting.SelectedValue, setting.AcValue, setting.DcValue));
        }
    }

    /// <summary>One option of the drop-down: status dot, label, active badge, delete button.</summary>
    private static UIElement CreateOption()
    {
        // One call builds the elements for one option; most bindings are OneTime, so each option's
        // values are read once when its container is built.
        var b = new CodeBindings();
        var secondaryText = (Brush)Application.Current.Resources["TextFillColorSecondaryBrush"];

        var statusIndicator = new Ellipse { Width = 8, Height = 8, Margin = new Thickness(SpaceXs), VerticalAlignment = VerticalAlignment.Center };
        b.Load(statusIndicator, "ShowsStatus");
        // The converter maps true to StatusBrush(true), and false or null to StatusBrush(false).
        b.Set(statusIndicator, Shape.FillProperty, "ExistsOnSystem", CodeBindings.Converter(exists => StatusBrush(exists is true)), BindingMode.OneTime);
        b.Set(statusIndicator, ToolTipService.ToolTipProperty, "StatusTooltip", mode: BindingMode.OneTime);

        var deleteButton = new Button
        {
            Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
            BorderThickness = new Thickness(0),
            Content = new FluentIcon { Icon = Icon.Pin, Foreground = secondaryText, IsFilled = true },
        };
        b.Load(deleteButton, "CanDelete");
        b.Set(deleteButton, AutomationProperties.NameProperty, "DeleteTooltip", mode: BindingMode.OneTime);
        b.Set(deleteButton, ToolTipService.ToolTipProperty, "DeleteTooltip", mode: BindingMode.OneTime);
        // The template holds no reference to the control, so the owner is found at click time; if
        // none is found, the click does nothing.
        deleteButton.Click += (sender, e) => OwnerOf(deleteButton)?.OnDeleteButtonClick(sender, e);
        // Children are added in a different order from their columns: status 0, label 1, badge 2,
        // delete 3.
        Grid.SetColumn(deleteButton, 3);

        var label = new TextBlock
        {
            VerticalAlignment = VerticalAlignment.Center,
            HorizontalAlignment = HorizontalAlignment.Left,
            TextWrapping = TextWrapping.NoWrap,
            TextTrimming = TextTrimming.None,
        };
        b.Set(label, TextBlock.TextProperty, "DisplayText", mode: BindingMode.OneTime);
        Grid.SetColumn(label, 1);

        var activeBadge = new TextBlock { VerticalAlignment = VerticalAlignment.Center, Foreground = secondaryText };
        b.Load(activeBadge, "IsActive");
        b.Set(activeBadge, TextBlock.TextProperty, "ActiveBadgeText", mode: BindingMode.OneTime);
        Grid.SetColumn(activeBadge, 2);

        var option = new Grid
        {
            ColumnSpacing = SpaceSm,
            VerticalAlignment = VerticalAlignment.Center,
            Children = { statusIndicator, deleteButton, label, activeBadge },
        };
        option.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        // The star column gives the label the spare width, which pushes the badge and the delete
        // button to the right edge.
        option.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        option.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        option.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        return option;
    }

    /// <summary>
    /// The control whose drop-down holds the element. The drop-down lives in a popup outside this
    /// control's tree, so the way up goes through the option's container to the combo box.
    /// </summary>
    private static SettingComboBox? OwnerOf(DependencyObject element)
    {
        DependencyObject? current = element;
        // Climbs to the option's ComboBoxItem container; if there is none, current ends up null
        // and the method returns null.
        while (current is not null and not ComboBoxItem)
        {
            current = VisualTreeHelper.GetParent(current);
        }
        // The container maps back to the ComboBox that owns it, which lives in this control's
        // tree.
        current = current is null ? null : ItemsControl.ItemsControlFromItemContainer(current);
        // From the combo box, the walk continues up until it reaches the SettingComboBox that
        // holds it.
        while (current is not null and not SettingComboBox)
        {
            current = VisualTreeHelper.GetParent(current);
        }
        return current as SettingComboBox;
    }
}
