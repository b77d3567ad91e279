// Stand-in for CommunityToolkit.WinUI's SettingsExpander, which no registry here serves: only the members Jaltanix calls.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace CommunityToolkit.WinUI.Controls;

/// <summary>
/// An expander whose header shows a header over a description and whose body lists its items.
/// </summary>
public class SettingsExpander : Expander
{
    public static new readonly DependencyProperty HeaderProperty = Register(nameof(Header));
    public static readonly DependencyProperty DescriptionProperty = Register(nameof(Description));
    public static readonly DependencyProperty ItemsSourceProperty = Register(nameof(ItemsSource));

    private readonly ContentPresenter header = new() { TextWrapping = TextWrapping.Wrap };
    private readonly ContentPresenter description = new() { TextWrapping = TextWrapping.Wrap, FontSize = 12, Opacity = 0.8 };
    private readonly ItemsControl items = new();

    public SettingsExpander()
    {
        var texts = new StackPanel { Margin = new Thickness(0, 12, 0, 12) };
        texts.Children.Add(header);
        texts.Children.Add(description);
        base.Header = texts;
        Content = items;
        HorizontalAlignment = HorizontalAlignment.Stretch;
        HorizontalContentAlignment = HorizontalAlignment.Stretch;
    }

    public new object? Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }

    public object? Description { get => GetValue(DescriptionProperty); set => SetValue(DescriptionProperty, value); }

    public object? ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }

    private static DependencyProperty Register(string name) =>
        DependencyProperty.Register(name, typeof(object), typeof(SettingsExpander),
            new PropertyMetadata(null, (d, _) => ((SettingsExpander)d).Refresh()));

    private void Refresh()
    {
        header.Content = Header;
        description.Content = Description;
        description.Visibility = Description is null ? Visibility.Collapsed : Visibility.Visible;
        items.ItemsSource = ItemsSource;
    }
}
