// Stand-in for CommunityToolkit.WinUI's SettingsExpander, which no registry here serves: only the members Jaltanix calls.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace CommunityToolkit.WinUI.Controls;

/// <summary>
/// An expander whose header shows a header over a description, with its content at the right, and
/// whose body lists its items.
/// </summary>
public class SettingsExpander : Expander
{
    public static new readonly DependencyProperty HeaderProperty = Register(nameof(Header));
    public static readonly DependencyProperty DescriptionProperty = Register(nameof(Description));
    public static new readonly DependencyProperty ContentProperty = Register(nameof(Content));
    public static readonly DependencyProperty ItemsSourceProperty = Register(nameof(ItemsSource));
    public static readonly DependencyProperty ItemTemplateProperty = Register(nameof(ItemTemplate));

    private readonly ContentPresenter header = new() { TextWrapping = TextWrapping.Wrap };
    private readonly ContentPresenter description = new() { TextWrapping = TextWrapping.Wrap, FontSize = 12, Opacity = 0.8 };
    private readonly ContentPresenter content = new() { VerticalAlignment = VerticalAlignment.Center };
    private readonly ItemsControl items = new();

    public SettingsExpander()
    {
        var texts = new StackPanel { Margin = new Thickness(0, 12, 0, 12) };
        texts.Children.Add(header);
        texts.Children.Add(description);
        var row = new Grid { ColumnSpacing = 16, Children = { texts, content } };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        Grid.SetColumn(content, 1);
        base.Header = row;
        base.Content = items;
        HorizontalAlignment = HorizontalAlignment.Stretch;
        HorizontalContentAlignment = HorizontalAlignment.Stretch;
    }

    public new object? Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }

    public object? Description { get => GetValue(DescriptionProperty); set => SetValue(DescriptionProperty, value); }

    /// <summary>Shown in the header row, at the right (a switch, most often).</summary>
    public new object? Content { get => GetValue(ContentProperty); set => SetValue(ContentProperty, value); }

    public object? ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }

    /// <summary>A DataTemplate or a DataTemplateSelector for the items, as the toolkit's takes either.</summary>
    public object? ItemTemplate { get => GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }

    private static DependencyProperty Register(string name) =>
        DependencyProperty.Register(name, typeof(object), typeof(SettingsExpander),
            new PropertyMetadata(null, (d, _) => ((SettingsExpander)d).Refresh()));

    private void Refresh()
    {
        header.Content = Header;
        description.Content = Description;
        description.Visibility = Description is null ? Visibility.Collapsed : Visibility.Visible;
        content.Content = Content;
        items.ItemsSource = ItemsSource;
        items.ItemTemplate = ItemTemplate as DataTemplate;
        items.ItemTemplateSelector = ItemTemplate as DataTemplateSelector;
    }
}
