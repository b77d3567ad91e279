/*
 * Builds the element trees of a resource dictionary of setting templates in code rather than
 * markup. InitializeComponent stores one DataTemplate per key, and each tree builder is handed to
 * CodeTemplateHost.Create. Some builders index the dictionary for another key, such as
 * SettingChildTemplate, ListRowTemplate or IncludeCheckBoxTemplate, so those keys must already be
 * stored when the builder runs. Each builder makes a CodeBindings that sets bindings by path
 * against the data context, with an empty path meaning the item itself, and ties elements to flag
 * paths through Load. The one input selector and the IconConverter lookup are shared by every tree
 * built here.
 */
using CommunityToolkit.WinUI.Controls;
using FluentIcons.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI;
using Jaltanix.UI.Features.Common.Controls;
using Jaltanix.UI.Features.Common.Converters;
using Jaltanix.UI.Features.Common.Helpers;
using Jaltanix.UI.Features.Common.TemplateSelectors;
using Jaltanix.UI.Features.Common.ViewModels;
using Jaltanix.UI.Features.Optimize.ViewModels;

namespace Jaltanix.UI.Features.Common.Resources;

/// <summary>
/// The dictionary's templates, built in code. The bindings follow what the XAML compiler's output
/// (SettingTemplates.cs, .g.cs, .xaml.g.cs, _obj15Bindings.cs, .ChildBindingUpdates.cs,
/// .ListFieldBindingUpdates.cs, .ListFieldTrackingBannerSetup.cs, .BannerUpdatesCheckBoxSetup.cs)
/// binds; that output is kept out of the build. Every template except the group header binds a
/// SettingItemViewModel.
/// </summary>
public sealed partial class SettingTemplates
{
    /// <summary>
    /// One selector instance serves every input presenter that WithInput creates, in item, child
    /// and list-field trees alike.
    /// </summary>
    private readonly SettingTemplateSelector _inputSelector = new();

    /// <summary>
    /// The keys stored here are the ones the builders later read through this[...]. The list-field
    /// templates are stored before ListRowTemplate, and the child template before the item
    /// template.
    /// </summary>
    private void InitializeComponent()
    {
        this["BoolToDimOpacityConverter"] = new BoolToDimOpacityConverter();
        this["SettingsGroupHeaderTemplate"] = Template("GroupHeader", CreateGroupHeader);
        this["SettingBannersTemplate"] = Template("Banners", CreateBanners);
        this["IncludeCheckBoxTemplate"] = Template("IncludeCheckBox", CreateIncludeCheckBox);
        this["SettingChildTemplate"] = Template("Child", CreateChild);
        this["SettingItemTemplate"] = Template("Item", CreateItem);
        this["ListFieldSettingTemplate"] = Template("ListFieldSetting", CreateListFieldSetting);
        this["ListPasswordFieldTemplate"] = Template("ListPasswordField", CreateListPasswordField);
        this["ListTextFieldTemplate"] = Template("ListTextField", CreateListTextField);
        this["ListTextFieldWithErrorTemplate"] = Template("ListTextFieldWithError", CreateListTextFieldWithError);
        this["ListChoiceFieldTemplate"] = Template("ListChoiceField", CreateListChoiceField);
        this["ListRowTemplate"] = Template("ListRow", CreateListRow);
    }

    // The trees are built in code, so the markup connector has nothing to connect.
    public void Connect(int connectionId, object target)
    {
    }

    /// <summary>
    /// No element is connected through markup, so there is never a binding connector to hand back.
    /// </summary>
    public IComponentConnector? GetBindingConnector(int connectionId, object target) => null;

    /// <summary>
    /// The name gets a prefix, so "Item" becomes "SettingTemplates.Item", and the builder is passed
    /// to CodeTemplateHost.Create unchanged.
    /// </summary>
    private static DataTemplate Template(string name, Func<UIElement> build) => CodeTemplateHost.Create("SettingTemplates." + name, build);

    /// <summary>The app's IconConverter, when it has one: it makes a header icon from the whole item.</summary>
    private IValueConverter? IconConverter =>
        (TryGetValue("IconConverter", out var local) ? local
            : Application.Current.Resources.TryGetValue("IconConverter", out var app) ? app : null) as IValueConverter;

    /// <summary>A SettingsGroup's header, hidden while the group shows no item.</summary>
    private static UIElement CreateGroupHeader()
    {
        var b = new CodeBindings();
        var header = new TextBlock();
        // OneTime: the header text is read from Key once and does not follow later changes to it.
        b.Set(header, TextBlock.TextProperty, "Key", mode: BindingMode.OneTime);
        b.Load(header, "HasVisibleItems");
        return header;
    }

    /// <summary>
    /// The setting item as <see cref="CreateSettingItemLayout"/> lays it out, with what the
    /// compiled template adds: the card expands the children, which use the child template, and
    /// the include box shows the include check box.
    /// </summary>
    private UIElement CreateItem()
    {
        var b = new CodeBindings();
        // The casts below depend on this layout's shape: child 0 is a Border around a
        // SettingsCardItem whose content Grid starts with a ClickableSettingsCard, child 1 is a
        // TechnicalDetailsPanel and child 2 is an ItemsControl. Any other shape throws
        // InvalidCastException when the template is built.
        var root = CreateSettingItemLayout();
        b.Load(root, "EffectiveIsVisible");

        var cardItem = (SettingsCardItem)((Border)root.Children[0]).Child;
        // The empty path binds the whole item rather than one of its properties.
        b.Set(cardItem, SettingsCardItem.SettingProperty, string.Empty, mode: BindingMode.OneTime);
        var card = (ClickableSettingsCard)((Grid)cardItem.Content).Children[0];
        // DataContext is read at invoke time, so the toggle follows whichever item the card shows
        // now. Any other kind of context does nothing.
        card.Invoked += (_, _) => (card.DataContext as SettingItemViewModel)?.ToggleExpander();
        // Without an app IconConverter, the header icon is left as the layout made it.
        if (IconConverter is { } iconConverter)
        {
            b.Set((IconSourceElement)card.HeaderIcon, IconSourceElement.IconSourceProperty, string.Empty, iconConverter);
        }
        // The layout's own ContentControl is reused as the include box.
        var includeBox = IncludeBox(b, (ContentControl)card.Content);
        // An element can have only one parent. The card must let go of the box before the new
        // panel adopts it, or adding it to the panel fails.
        card.Content = null;
        card.Content = WithInput(b, includeBox);
        // Only a true value counts as expanded, so a null or a non-bool value shows the collapsed
        // chevron.
        b.Set((FluentIcon)card.ActionIcon, FluentIcon.IconProperty, "IsExpanderExpanded", CodeBindings.Converter(expanded => ExpandChevron.For(expanded is true)));

        TechnicalDetails(b, (TechnicalDetailsPanel)root.Children[1]);
        ((ItemsControl)root.Children[2]).ItemTemplate = (DataTemplate)this["SettingChildTemplate"];

        // The banners go into a newly added auto row with index 3. This assumes the layout already
        // fills rows 0 to 2.
        var banners = CardBanners(root);
        root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        Grid.SetRow(banners, 3);
        root.Children.Add(banners);
        return root;
    }

    /// <summary>A child setting shown under an expanded item.</summary>
    private UIElement CreateChild()
    {
        var b = new CodeBindings();
        var root = new StackPanel();
        b.Load(root, "EffectiveIsVisible");

        // The same description control as the item's, but it reads the child text and shows only
        // while ShowsChildDescription is set.
        var description = Description(b, "ChildDescriptionText");
        b.Load(description, "ShowsChildDescription");
        var card = new SettingsCard { Header = CardHeader(b, "ChildHeader"), Description = description, Content = WithInput(b, IncludeBox(b, new ContentControl())) };
        // IsEnabled is inherited in WinUI. This card is usable only while IsIncluded is true here
        // and EffectiveIsEnabled is true on the item wrapper that CardItem puts around it.
        b.Set(card, Control.IsEnabledProperty, "IsIncluded");
        b.Set(card, AutomationProperties.AutomationIdProperty, "SettingId", mode: BindingMode.OneTime);
        // The child-specific look (icon, corners, height, alignment, padding) comes from the
        // Child* properties, so the item decides how a child differs from a top-level card.
        b.Set(card, SettingsCard.HeaderIconProperty, "ChildHeaderIcon");
        b.Set(card, Control.CornerRadiusProperty, "ChildCornerRadius");
        b.Set(card, FrameworkElement.MinHeightProperty, "ChildMinHeight");
        b.Set(card, SettingsCard.ContentAlignmentProperty, "ChildContentAlignment");
        b.Set(card, Control.HorizontalContentAlignmentProperty, "ChildContentHorizontalAlignment");
        b.Set(card, Control.PaddingProperty, "ChildCardPadding");
        root.Children.Add(CardItem(b, card));

        // The tiles get the whole item OneTime and are enabled by EffectiveIsEnabled, while their
        // card follows IsIncluded.
        var tiles = new SettingTileSelection();
        b.Set(tiles, SettingBoundControl.SettingProperty, string.Empty, mode: BindingMode.OneTime);
        b.Set(tiles, Control.IsEnabledProperty, "EffectiveIsEnabled");
        var tilesCard = new SettingsCard { Content = tiles };
        b.Load(tilesCard, "ShowsOptionTiles");
        b.Set(tilesCard, Control.IsEnabledProperty, "IsIncluded");
        b.Set(tilesCard, Control.CornerRadiusProperty, "BrowseRowCornerRadius");
        b.Set(tilesCard, FrameworkElement.MinHeightProperty, "ChildMinHeight");
        b.Set(tilesCard, Control.PaddingProperty, "ChildCardPadding");
        root.Children.Add(tilesCard);

        // The browse header is handed to Rows, which puts it above the list rows.
        var browseRowHeader = b.Text("BrowseRowHeader");
        var rowsCard = new ContentControl { Content = Rows(b, browseRowHeader) };
        b.Load(rowsCard, "HasRows");
        b.Set(rowsCard, Control.IsEnabledProperty, "EffectiveIsEnabled");
        root.Children.Add(rowsCard);

        // The stack keeps the order of adding: card, tiles, rows, technical details, then banners.
        root.Children.Add(TechnicalDetails(b, new TechnicalDetailsPanel()));
        root.Children.Add(CardBanners(root));
        return root;
    }

    /// <summary>A setting whose value is a list of fields or rows, edited in place.</summary>
    private UIElement CreateListFieldSetting()
    {
        var b = new CodeBindings();
        var root = new Grid();
        b.Load(root, "EffectiveIsVisible");

        var card = new SettingsCard { Header = CardHeader(b, "Name"), Description = Description(b, "Description"), Content = WithInput(b, IncludeBox(b, new ContentControl())) };
        if (IconConverter is { } iconConverter)
        {
            // Unlike the item tree, the converter sets the card's HeaderIcon directly from the
            // whole item.
            b.Set(card, SettingsCard.HeaderIconProperty, string.Empty, iconConverter);
        }
        b.Set(card, Control.PaddingProperty, "CardPadding");
        b.Set(card, Control.IsEnabledProperty, "IsIncluded");
        b.Set(card, AutomationProperties.AutomationIdProperty, "SettingId", mode: BindingMode.OneTime);

        var fieldRows = new ItemsControl();
        b.Set(fieldRows, ItemsControl.ItemsSourceProperty, "FieldRows");
        // Fields can be edited unless IsLocked is exactly true. A null or missing value leaves
        // them enabled.
        b.Set(fieldRows, Control.IsEnabledProperty, "IsLocked", CodeBindings.Converter(locked => locked is not true));
        var fieldsError = b.Text("FieldsErrorText");
        b.Load(fieldsError, "ShowFieldsError");
        var applyButton = new Button();
        b.Set(applyButton, ContentControl.ContentProperty, "ApplyFieldsText");
        // The commands are read once. A view model that later swaps in a new command object is not
        // followed.
        b.Set(applyButton, ButtonBase.CommandProperty, "ApplyFieldsCommand", mode: BindingMode.OneTime);
        b.Set(applyButton, Control.IsEnabledProperty, "CanApplyFields");
        var cancelButton = new Button();
        b.Set(cancelButton, ContentControl.ContentProperty, "CancelFieldsText");
        b.Set(cancelButton, ButtonBase.CommandProperty, "CancelFieldsCommand", mode: BindingMode.OneTime);
        var fieldButtons = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, Children = { applyButton, cancelButton } };
        b.Load(fieldButtons, "ShowFieldButtons");
        var fieldsCard = new ContentControl { Content = new StackPanel { Children = { fieldRows, fieldsError, fieldButtons } } };
        b.Load(fieldsCard, "HasFields");
        b.Set(fieldsCard, Control.IsEnabledProperty, "EffectiveIsEnabled");
        b.Set(fieldsCard, Control.PaddingProperty, "RowPadding");

        // A null header means no header text appears above these rows.
        var rowsCard = new ContentControl { Content = Rows(b, null) };
        b.Load(rowsCard, "HasRows");
        b.Set(rowsCard, Control.IsEnabledProperty, "EffectiveIsEnabled");
        b.Set(rowsCard, Control.PaddingProperty, "RowPadding");

        // Each of the five parts gets its own auto row in array order: card 0, fields 1, rows 2,
        // technical details 3, banners 4. CardBanners gets root so it can follow root's data
        // context.
        UIElement[] rows = [CardItem(b, card), fieldsCard, rowsCard, TechnicalDetails(b, new TechnicalDetailsPanel()), CardBanners(root)];
        for (int i = 0; i < rows.Length; i++)
        {
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            // Grid.SetRow takes a FrameworkElement, hence the cast. Every element in the array is
            // one.
            Grid.SetRow((FrameworkElement)rows[i], i);
            root.Children.Add(rows[i]);
        }
        return root;
    }

    /// <summary>One row of a list setting: its fields, each by its kind, then its remove button.</summary>
    private UIElement CreateListRow()
    {
        var b = new CodeBindings();
        // The selector picks a field's template by its kind. The three templates are read from the
        // dictionary when this row is built.
        var fields = new ItemsControl
        {
            ItemTemplateSelector = new ListFieldTemplateSelector
            {
                TextTemplate = (DataTemplate)this["ListTextFieldTemplate"],
                PasswordTemplate = (DataTemplate)this["ListPasswordFieldTemplate"],
                ChoiceTemplate = (DataTemplate)this["ListChoiceFieldTemplate"],
            },
        };
        // The Fields collection object is read once. Items it adds or removes later show only if
        // the collection raises change notifications.
        b.Set(fields, ItemsControl.ItemsSourceProperty, "Fields", mode: BindingMode.OneTime);
        var remove = new Button();
        b.Set(remove, ContentControl.ContentProperty, "RemoveLabel", mode: BindingMode.OneTime);
        // The row's view model is looked up at click time, and any other kind of context makes the
        // click do nothing.
        remove.Click += (_, _) => (remove.DataContext as ListRowViewModel)?.Remove();
        return new StackPanel { Spacing = 4, Children = { fields, remove } };
    }

    /// <summary>A row's field that offers its values in a drop-down.</summary>
    private static ComboBox CreateListChoiceField()
    {
        var b = new CodeBindings();
        var box = new ComboBox();
        // Label serves as both the visible header and the accessible name, so screen readers
        // announce the same text.
        b.Set(box, ComboBox.HeaderProperty, "Label", mode: BindingMode.OneTime);
        b.Set(box, AutomationProperties.NameProperty, "Label", mode: BindingMode.OneTime);
        b.Set(box, ItemsControl.ItemsSourceProperty, "Choices", mode: BindingMode.OneTime);
        // TwoWay: picking an entry writes its index back to ChoiceIndex.
        b.Set(box, Selector.SelectedIndexProperty, "ChoiceIndex", mode: BindingMode.TwoWay);
        b.Set(box, Control.IsEnabledProperty, "IsEnabled");
        return box;
    }

    /// <summary>The banners under a card: status, wallpaper export, and the review choices.</summary>
    private static UIElement CreateBanners()
    {
        var b = new CodeBindings();

        // An InfoBar is closed by default, so each bar is opened here and whether it appears
        // depends only on its Load flag.
        var status = new QuietInfoBar { IsOpen = true };
        b.Load(status, "HasStatusBanner");
        b.Set(status, InfoBar.MessageProperty, "StatusBannerMessage");
        b.Set(status, InfoBar.SeverityProperty, "StatusBannerSeverity");
        b.Set(status, InfoBar.IconSourceProperty, "StatusBannerIconSource");

        var wallpaperExport = new QuietInfoBar { IsOpen = true };
        b.Load(wallpaperExport, "ShowWallpaperExportBanner");
        b.Set(wallpaperExport, InfoBar.MessageProperty, "WallpaperExportNote");

        // The group name comes from SettingId, so each setting's apply and don't-apply pair forms
        // a group of its own.
        var reviewDiff = new QuietInfoBar { IsOpen = true, Content = ReviewChoice(b, "ReviewDiffMessage", "SettingId", "IsReviewApproved", "IsReviewRejected") };
        b.Load(reviewDiff, "HasReviewDiff");

        var reviewAction = new QuietInfoBar { IsOpen = true, Content = ReviewChoice(b, "ReviewActionMessage", "ReviewActionGroupName", "IsReviewActionApproved", "IsReviewActionRejected") };
        b.Load(reviewAction, "HasReviewAction");

        return new StackPanel { Children = { status, wallpaperExport, reviewDiff, reviewAction } };
    }

    /// <summary>The include check box shown in a card while the builder picks what to include.</summary>
    private static UIElement CreateIncludeCheckBox()
    {
        var include = new CheckBox();
        // TwoWay writes the check state back to IsIncluded, which the cards' IsEnabled bindings
        // read.
        new CodeBindings().Set(include, ToggleButton.IsCheckedProperty, "IsIncluded", mode: BindingMode.TwoWay);
        return new StackPanel { Children = { include } };
    }

    /// <summary>The message and the apply / don't-apply pair of one review question.</summary>
    private static StackPanel ReviewChoice(CodeBindings b, string message, string groupName, string approved, string rejected)
    {
        var apply = new RadioButton();
        // Both buttons share the bound group name, so checking one clears the other. Each one
        // still writes its own approved or rejected path.
        b.Set(apply, RadioButton.GroupNameProperty, groupName);
        b.Set(apply, ContentControl.ContentProperty, "ReviewApplyLabel");
        b.Set(apply, ToggleButton.IsCheckedProperty, approved, mode: BindingMode.TwoWay);
        var dontApply = new RadioButton();
        b.Set(dontApply, RadioButton.GroupNameProperty, groupName);
        b.Set(dontApply, ContentControl.ContentProperty, "ReviewDontApplyLabel");
        b.Set(dontApply, ToggleButton.IsCheckedProperty, rejected, mode: BindingMode.TwoWay);
        return new StackPanel { Children = { b.Text(message), apply, dontApply } };
    }

    /// <summary>The card's header: its title and the "new" badge.</summary>
    private static StackPanel CardHeader(CodeBindings b, string textPath)
    {
        var newBadge = new Border { Child = b.Text("NewBadgeText") };
        // The badge border, and the badge text in it, appear only while ShowNewBadge is set.
        b.Load(newBadge, "ShowNewBadge");
        return new StackPanel { Orientation = Orientation.Horizontal, Children = { b.Text(textPath), newBadge } };
    }

    /// <summary>
    /// Shared by the item, child and list-field trees. Only the text path differs, while the link,
    /// badge row and badge visibility come from the same item properties.
    /// </summary>
    private static SettingDescriptionWithBadges Description(CodeBindings b, string textPath)
    {
        var description = new SettingDescriptionWithBadges();
        b.Set(description, SettingDescriptionWithBadges.DescriptionTextProperty, textPath);
        b.Set(description, SettingDescriptionWithBadges.LinkProperty, "GroupPolicyLink");
        b.Set(description, SettingDescriptionWithBadges.BadgeRowProperty, "BadgeRow");
        b.Set(description, SettingDescriptionWithBadges.ShowBadgesProperty, "ShowInfoBadge");
        return description;
    }

    /// <summary>The include box holds the item itself, shown through the include check box template.</summary>
    private ContentControl IncludeBox(CodeBindings b, ContentControl includeBox)
    {
        includeBox.ContentTemplate = (DataTemplate)this["IncludeCheckBoxTemplate"];
        // The box's content is the item itself, so the check box template gets the item as its
        // DataContext.
        b.Set(includeBox, ContentControl.ContentProperty, string.Empty, mode: BindingMode.OneTime);
        b.Load(includeBox, "ShowIncludeCheckbox");
        return includeBox;
    }

    /// <summary>The include box beside the setting's own input, which the selector picks from its catalog entry.</summary>
    private StackPanel WithInput(CodeBindings b, ContentControl includeBox)
    {
        // The selector picks a template from the content, which is the whole item bound OneTime.
        var input = new ContentControl { ContentTemplateSelector = _inputSelector };
        b.Set(input, ContentControl.ContentProperty, string.Empty, mode: BindingMode.OneTime);
        return new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, Children = { includeBox, input } };
    }

    /// <summary>
    /// The card in its item, with the ring that covers it while a change applies. The disabled
    /// reason is the tooltip of a host around the item, as a disabled item shows none.
    /// </summary>
    private static Border CardItem(CodeBindings b, SettingsCard card)
    {
        var ring = new ProgressRing();
        b.Set(ring, ProgressRing.IsActiveProperty, "IsApplying");
        // The overlay shows while IsApplying is set.
        var applyingOverlay = new Border { Child = ring };
        b.Load(applyingOverlay, "IsApplying");

        // The overlay sits in the same Grid cell as the card and is added after it, so it draws on
        // top of it.
        var cardItem = new SettingsCardItem { Content = new Grid { Children = { card, applyingOverlay } } };
        b.Set(cardItem, SettingsCardItem.SettingProperty, string.Empty, mode: BindingMode.OneTime);
        b.Set(cardItem, Control.IsEnabledProperty, "EffectiveIsEnabled");
        b.Set(cardItem, AutomationProperties.HelpTextProperty, "StatusBannerMessage");
        // A transparent brush, unlike no brush, makes the host hit-testable, so its tooltip can
        // still open over a disabled item.
        var host = new Border { Child = cardItem, Background = new SolidColorBrush(Colors.Transparent) };
        b.Set(host, ToolTipService.ToolTipProperty, "DisabledReason");
        return host;
    }

    /// <summary>The list rows, with the password note and its save-passwords choice under them.</summary>
    private StackPanel Rows(CodeBindings b, TextBlock? header)
    {
        // The row template is read from the dictionary each time Rows runs.
        var rows = new ItemsControl { ItemTemplate = (DataTemplate)this["ListRowTemplate"] };
        b.Set(rows, ItemsControl.ItemsSourceProperty, "Rows", mode: BindingMode.OneTime);
        var savePasswords = new CheckBox();
        b.Set(savePasswords, ContentControl.ContentProperty, "SavePasswordsLabel");
        b.Set(savePasswords, ToggleButton.IsCheckedProperty, "SavePasswords", mode: BindingMode.TwoWay);
        // The choice belongs to the note, so a list without passwords shows neither.
        var passwordBanner = new QuietInfoBar { IsOpen = true, Content = savePasswords };
        b.Load(passwordBanner, "ShowPasswordBanner");
        b.Set(passwordBanner, InfoBar.MessageProperty, "SavePasswordsNote");

        var panel = new StackPanel();
        if (header is not null)
        {
            panel.Children.Add(header);
        }
        panel.Children.Add(rows);
        panel.Children.Add(passwordBanner);
        return panel;
    }

    /// <summary>
    /// Fills either the panel the layout already holds or a new one, and returns it so callers can
    /// add it in place.
    /// </summary>
    private static TechnicalDetailsPanel TechnicalDetails(CodeBindings b, TechnicalDetailsPanel panel)
    {
        b.Load(panel, "ShowTechnicalDetailsBar");
        b.Set(panel, TechnicalDetailsPanel.MatrixProperty, "TechnicalDetailMatrix");
        b.Set(panel, TechnicalDetailsPanel.IsExpandedProperty, "IsTechnicalDetailsExpanded");
        b.Set(panel, TechnicalDetailsPanel.HeaderLabelProperty, "TechnicalDetailsLabel");
        b.Set(panel, TechnicalDetailsPanel.BarCornerRadiusProperty, "TechnicalDetailsToggleCornerRadius");
        b.Set(panel, TechnicalDetailsPanel.ToggleCommandProperty, "ToggleTechnicalDetailsCommand", mode: BindingMode.OneTime);
        b.Set(panel, TechnicalDetailsPanel.RegeditCommandProperty, "OpenRegeditCommand", mode: BindingMode.OneTime);
        return panel;
    }

    /// <summary>
    /// The banners shown under the card when the view model's ShowsCardBanners says so, from
    /// whether there is a status banner, review banners or a wallpaper export note.
    /// </summary>
    private ContentControl CardBanners(FrameworkElement root)
    {
        // The banners start collapsed and stay so until the callback below finds a
        // SettingItemViewModel and its three flags allow them.
        var banners = new ContentControl { ContentTemplate = (DataTemplate)this["SettingBannersTemplate"], Visibility = Visibility.Collapsed };
        new CodeBindings().Set(banners, ContentControl.ContentProperty, string.Empty, mode: BindingMode.OneTime);
        // The callback gets the changed property's name, or null. A null is treated as a full
        // refresh, and any other name leaves the visibility as it is.
        CodeBindings.FollowDataContext(root, changed =>
        {
            if (root.DataContext is SettingItemViewModel item
                && changed is null or nameof(item.HasStatusBanner) or nameof(item.HasReviewBanners) or nameof(item.ShowWallpaperExportBanner))
            {
                // The view model decides. For example, a status banner with no review banners and
                // no export note shows the banners only if ShowsCardBanners(true, false, false)
                // returns true.
                banners.Visibility = item.ShowsCardBanners(item.HasStatusBanner, item.HasReviewBanners, item.ShowWallpaperExportBanner)
                    ? Visibility.Visible
                    : Visibility.Collapsed;
            }
        });
        return banners;
    }
}
