// Stand-in for CommunityToolkit.WinUI's SettingsCard, which no registry here serves: only the members Jaltanix calls.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;

namespace CommunityToolkit.WinUI.Controls;

/// <summary>
/// A card row: icon, header over description, then the content and an action icon. It clicks
/// like a button only while IsClickEnabled is set.
/// </summary>
public class SettingsCard : ButtonBase
{
    // No XAML compiler here: the template is only the card's border, and the layout inside it is
    // built in code.
    private static ControlTemplate? shell;

    public static readonly DependencyProperty HeaderProperty = Register(nameof(Header), typeof(object));
    public static readonly DependencyProperty DescriptionProperty = Register(nameof(Description), typeof(object));
    public static readonly DependencyProperty HeaderIconProperty = Register(nameof(HeaderIcon), typeof(IconElement));
    /// <summary>
    /// ActionIcon defaults to null here, so no chevron appears. The toolkit's card shows a chevron
    /// by default on a click-enabled card.
    /// </summary>
    public static readonly DependencyProperty ActionIconProperty = Register(nameof(ActionIcon), typeof(IconElement));
    public static readonly DependencyProperty IsClickEnabledProperty = Register(nameof(IsClickEnabled), typeof(bool), false);
    /// <summary>
    /// Refresh never reads ContentAlignment, so content always sits at the right. The toolkit's
    /// card also offers Left and Vertical, which move the content.
    /// </summary>
    public static readonly DependencyProperty ContentAlignmentProperty = Register(nameof(ContentAlignment), typeof(ContentAlignment), ContentAlignment.Right);

    private readonly Grid layout = new() { ColumnSpacing = 16 };
    private readonly ContentPresenter icon = new() { VerticalAlignment = VerticalAlignment.Center };
    private readonly StackPanel texts = new() { VerticalAlignment = VerticalAlignment.Center };
    private readonly ContentPresenter header = new() { TextWrapping = TextWrapping.Wrap };
    private readonly ContentPresenter description = new() { TextWrapping = TextWrapping.Wrap, FontSize = 12, Opacity = 0.8 };
    private readonly ContentPresenter content = new() { VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Right };
    private readonly ContentPresenter action = new() { VerticalAlignment = VerticalAlignment.Center };

    public SettingsCard()
    {
        // This template has no visual states, so pointer-over and pressed do not change the card's
        // look, unlike the toolkit's card.
        shell ??= (ControlTemplate)XamlReader.Load(
            "<ControlTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" " +
            "xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\" TargetType=\"Control\">" +
            "<Border x:Name=\"Root\" Background=\"{ThemeResource CardBackgroundFillColorDefaultBrush}\" " +
            "BorderBrush=\"{ThemeResource CardStrokeColorDefaultBrush}\" BorderThickness=\"1\" " +
            "CornerRadius=\"{TemplateBinding CornerRadius}\" Padding=\"{TemplateBinding Padding}\" /></ControlTemplate>");
        Template = shell;
        CornerRadius = new CornerRadius(4);
        Padding = new Thickness(16, 12, 16, 12);
        MinHeight = 68;
        HorizontalAlignment = HorizontalAlignment.Stretch;

        layout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        layout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        layout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        layout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        texts.Children.Add(header);
        texts.Children.Add(description);
        Grid.SetColumn(texts, 1);
        Grid.SetColumn(content, 2);
        Grid.SetColumn(action, 3);
        layout.Children.Add(icon);
        layout.Children.Add(texts);
        layout.Children.Add(content);
        layout.Children.Add(action);
        Refresh();
    }

    public object? Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }

    public object? Description { get => GetValue(DescriptionProperty); set => SetValue(DescriptionProperty, value); }

    public IconElement? HeaderIcon { get => (IconElement?)GetValue(HeaderIconProperty); set => SetValue(HeaderIconProperty, value); }

    public IconElement? ActionIcon { get => (IconElement?)GetValue(ActionIconProperty); set => SetValue(ActionIconProperty, value); }

    public bool IsClickEnabled { get => (bool)GetValue(IsClickEnabledProperty); set => SetValue(IsClickEnabledProperty, value); }

    public ContentAlignment ContentAlignment { get => (ContentAlignment)GetValue(ContentAlignmentProperty); set => SetValue(ContentAlignmentProperty, value); }

    protected override void OnApplyTemplate()
    {
        base.OnApplyTemplate();
        if (layout.Parent is Border old)
        {
            old.Child = null;
        }

        if (GetTemplateChild("Root") is Border root)
        {
            root.Child = layout;
        }
    }

    protected override void OnContentChanged(object oldContent, object newContent)
    {
        base.OnContentChanged(oldContent, newContent);
        Refresh();
    }

    // A card that is not click-enabled never starts a click, from the pointer or the keyboard.
    protected override void OnPointerPressed(PointerRoutedEventArgs e)
    {
        if (IsClickEnabled)
        {
            base.OnPointerPressed(e);
        }
    }

    protected override void OnKeyDown(KeyRoutedEventArgs e)
    {
        if (IsClickEnabled)
        {
            base.OnKeyDown(e);
        }
    }

    private static DependencyProperty Register(string name, Type type, object? defaultValue = null) =>
        DependencyProperty.Register(name, type, typeof(SettingsCard),
            new PropertyMetadata(defaultValue, (d, _) => ((SettingsCard)d).Refresh()));

    private void Refresh()
    {
        icon.Content = HeaderIcon;
        header.Content = Header;
        description.Content = Description;
        content.Content = Content;
        action.Content = ActionIcon;
        header.Visibility = Header is null ? Visibility.Collapsed : Visibility.Visible;
        description.Visibility = Description is null ? Visibility.Collapsed : Visibility.Visible;
    }
}
