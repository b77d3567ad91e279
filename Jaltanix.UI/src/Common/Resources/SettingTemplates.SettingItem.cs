/*
 * Builds, in code, the visual tree for one setting item, bound to a setting item data context, and
 * supplies the binding helpers it uses. The result is a three-row grid: the setting card with its
 * busy overlay, a technical details panel, and an expandable list of child items. Every binding is
 * one-way and sets no source, so each path resolves against the data context the grid inherits
 * where it is placed. Parts that appear or disappear go through a shared converter that turns a
 * boolean property into Visible or Collapsed.
 */
using CommunityToolkit.WinUI.Controls;
using FluentIcons.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI;
using Jaltanix.UI.Features.Common.Controls;

namespace Jaltanix.UI.Features.Common.Resources;

public sealed partial class SettingTemplates : ResourceDictionary
{
    /// <summary>
    /// The converter holds no state, so this one static instance is shared by every layout built.
    /// </summary>
    private static readonly IValueConverter LoadVisibility = new LoadVisibilityConverter();

    /// <summary>
    /// Builds the layout of a single setting item, bound to a SettingItemViewModel data context.
    /// </summary>
    internal Grid CreateSettingItemLayout()
    {
        // Looked up by key in this dictionary on each call; the cast throws if the resource under
        // that key is not a converter.
        IValueConverter dimOpacity = (IValueConverter)this["BoolToDimOpacityConverter"];

        // Rows, top to bottom: card, technical details, child cards. Each row sizes to its
        // content.
        Grid root = new();
        root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

        TextBlock title = new();
        Bind(title, TextBlock.TextProperty, "Name");

        TextBlock newBadgeText = new();
        Bind(newBadgeText, TextBlock.TextProperty, "NewBadgeText");

        Border newBadge = new() { Name = "NewBadge", Child = newBadgeText };
        BindLoad(newBadge, "ShowNewBadge");

        StackPanel header = new() { Orientation = Orientation.Horizontal };
        header.Children.Add(title);
        header.Children.Add(newBadge);
        // The header, icon and description all dim through the same IsIncluded converter. The new
        // badge sits inside the header, so it dims with it.
        Bind(header, UIElement.OpacityProperty, "IsIncluded", dimOpacity);

        IconSourceElement icon = new();
        Bind(icon, UIElement.OpacityProperty, "IsIncluded", dimOpacity);

        SettingDescriptionWithBadges description = new();
        Bind(description, UIElement.OpacityProperty, "IsIncluded", dimOpacity);
        Bind(description, SettingDescriptionWithBadges.DescriptionTextProperty, "Description");
        Bind(description, SettingDescriptionWithBadges.LinkProperty, "GroupPolicyLink");
        Bind(description, SettingDescriptionWithBadges.BadgeRowProperty, "BadgeRow");
        Bind(description, SettingDescriptionWithBadges.ShowBadgesProperty, "ShowInfoBadge");

        ContentControl includeBox = new() { Name = "IncludeBox" };
        BindLoad(includeBox, "ShowIncludeCheckbox");

        FluentIcon expanderChevron = new() { Name = "ExpanderChevron" };
        BindLoad(expanderChevron, "HasVisibleChildren");

        ClickableSettingsCard card = new()
        {
            Header = header,
            Description = description,
            HeaderIcon = icon,
            Content = includeBox,
            ActionIcon = expanderChevron,
        };
        // Clicking and tab focus follow the same HasVisibleChildren flag as the chevron, so a card
        // without visible children cannot be clicked or focused.
        Bind(card, SettingsCard.IsClickEnabledProperty, "HasVisibleChildren");
        Bind(card, UIElement.IsTabStopProperty, "HasVisibleChildren");
        Bind(card, AutomationProperties.NameProperty, "Name");
        Bind(card, AutomationProperties.AutomationIdProperty, "SettingId");
        Bind(card, Control.CornerRadiusProperty, "ParentCornerRadius");
        Bind(card, Control.PaddingProperty, "CardPadding");

        ProgressRing applyingRing = new();
        Bind(applyingRing, ProgressRing.IsActiveProperty, "IsApplying");

        Border applyingOverlay = new() { Name = "ApplyingOverlay", Child = applyingRing };
        BindLoad(applyingOverlay, "IsApplying");

        Grid cardHost = new();
        cardHost.Children.Add(card);
        // The overlay is added after the card in the same cell, so it is drawn on top of the card
        // while IsApplying is true.
        cardHost.Children.Add(applyingOverlay);

        SettingsCardItem cardItem = new() { Content = cardHost };
        // Disabling the outer item also disables the card and overlay inside it. The tooltip is
        // bound on a host border outside this item, so it still shows while the item is disabled.
        Bind(cardItem, Control.IsEnabledProperty, "EffectiveIsEnabled");
        Bind(cardItem, AutomationProperties.HelpTextProperty, "StatusBannerMessage");
        // The transparent brush, unlike a null background, makes the border take pointer input, so
        // the tooltip can open when the pointer is over the disabled item.
        Border cardItemHost = new() { Child = cardItem, Background = new SolidColorBrush(Colors.Transparent) };
        Bind(cardItemHost, ToolTipService.ToolTipProperty, "DisabledReason");
        Grid.SetRow(cardItemHost, 0);

        TechnicalDetailsPanel technicalDetails = new();
        Bind(technicalDetails, TechnicalDetailsPanel.BarCornerRadiusProperty, "TechnicalDetailsToggleCornerRadius");
        Bind(technicalDetails, TechnicalDetailsPanel.ToggleCommandProperty, "ToggleTechnicalDetailsCommand");
        Bind(technicalDetails, TechnicalDetailsPanel.RegeditCommandProperty, "OpenRegeditCommand");
        Grid.SetRow(technicalDetails, 1);

        ItemsControl childCards = new() { Name = "ChildCards" };
        Bind(childCards, ItemsControl.ItemsSourceProperty, "Children");
        // Child cards are built from Children but stay collapsed until IsExpanderExpanded is true.
        BindLoad(childCards, "IsExpanderExpanded");
        Grid.SetRow(childCards, 2);

        root.Children.Add(cardItemHost);
        root.Children.Add(technicalDetails);
        root.Children.Add(childCards);

        return root;
    }

    private static void Bind(FrameworkElement target, DependencyProperty property, string path, IValueConverter? converter = null)
    {
        // With no Source set, the path resolves against the target's inherited DataContext. OneWay
        // means the UI never writes back to the view model.
        target.SetBinding(property, new Binding
        {
            Path = new PropertyPath(path),
            Mode = BindingMode.OneWay,
            Converter = converter,
        });
    }

    private static void BindLoad(FrameworkElement element, string path)
    {
        Bind(element, UIElement.VisibilityProperty, path, LoadVisibility);
    }

    private sealed partial class LoadVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Only a boxed true gives Visible. False, null or a non-boolean value all collapse the
            // element, so a missing property hides it.
            return value is true ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // Maps Visible back to true and any other value, including non-Visibility input, to
            // false.
            return value is Visibility visibility && visibility == Visibility.Visible;
        }
    }
}
