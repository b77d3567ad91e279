/*
 * Draws a header row of icon, title and subtitle above a content area that fills the remaining
 * height. The layout tree is built once in the constructor. After that, all four dependency
 * properties share a single change callback, Refresh, which copies every value into its element at
 * once. PageContent is the XAML content property, so anything written inside the shell's tag goes
 * into the lower row.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Jaltanix.UI.Features.Common.Helpers;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>The frame of a section page: its icon, title and subtitle over the page's content.</summary>
[ContentProperty(Name = nameof(PageContent))]
public sealed partial class SectionPageShell : UserControl
{
    /// <summary>
    /// All four properties are registered through Register, so they share a null default and the
    /// same Refresh callback.
    /// </summary>
    public static readonly DependencyProperty TitleProperty = Register(nameof(Title), typeof(string));
    public static readonly DependencyProperty SubtitleProperty = Register(nameof(Subtitle), typeof(string));
    public static readonly DependencyProperty IconGlyphProperty = Register(nameof(IconGlyph), typeof(string));
    public static readonly DependencyProperty PageContentProperty = Register(nameof(PageContent), typeof(object));

    private readonly FontIcon _icon = new() { FontSize = 28, VerticalAlignment = VerticalAlignment.Center };
    private readonly TextBlock _title = new() { Style = CodeBuiltStyle.Named("TitleTextBlockStyle") };
    private readonly TextBlock _subtitle = new() { Style = CodeBuiltStyle.Named("CodeBuilt.CaptionSecondaryText") };
    private readonly ContentPresenter _content = new() { HorizontalContentAlignment = HorizontalAlignment.Stretch, VerticalContentAlignment = VerticalAlignment.Stretch };

    public SectionPageShell()
    {
        var titles = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
        titles.Children.Add(_title);
        titles.Children.Add(_subtitle);
        var header = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 12, Margin = new Thickness(24, 16, 24, 12) };
        header.Children.Add(_icon);
        header.Children.Add(titles);

        var layout = new Grid();
        layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        // The star row takes all height left after the auto-sized header, so the content stretches
        // to the bottom.
        layout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        // Only the content gets a row; the header stays in the default row 0.
        Grid.SetRow(_content, 1);
        layout.Children.Add(header);
        layout.Children.Add(_content);
        Content = layout;
    }

    public string? Title { get => (string?)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }

    public string? Subtitle { get => (string?)GetValue(SubtitleProperty); set => SetValue(SubtitleProperty, value); }

    /// <summary>A glyph of the system symbol font.</summary>
    public string? IconGlyph { get => (string?)GetValue(IconGlyphProperty); set => SetValue(IconGlyphProperty, value); }

    public object? PageContent { get => GetValue(PageContentProperty); set => SetValue(PageContentProperty, value); }

    /// <summary>
    /// Because the default is null, the callback does not run until a property is set, so the
    /// elements stay empty until then.
    /// </summary>
    private static DependencyProperty Register(string name, Type type) =>
        DependencyProperty.Register(name, type, typeof(SectionPageShell),
            new PropertyMetadata(null, (d, _) => ((SectionPageShell)d).Refresh()));

    /// <summary>
    /// Rewrites all four targets whichever property changed, which keeps them consistent; null
    /// strings become empty text.
    /// </summary>
    private void Refresh()
    {
        _title.Text = Title ?? string.Empty;
        _subtitle.Text = Subtitle ?? string.Empty;
        _icon.Glyph = IconGlyph ?? string.Empty;
        _content.Content = PageContent;
    }
}
