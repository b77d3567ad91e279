/*
 * Stacks a title over a wrapping, caption-styled description, with 4 px between them and 16 px
 * below. Each dependency property's change callback writes its new value straight into its
 * TextBlock and shows null as empty text.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Jaltanix.UI.Features.Common.Helpers;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>A page's title over its description.</summary>
public sealed partial class PageHeader : UserControl
{
    /// <summary>
    /// The default is empty, not null. The callback runs only when the value changes, and the
    /// TextBlock already starts empty, so the two agree before any value is set.
    /// </summary>
    public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
        nameof(Title), typeof(string), typeof(PageHeader), new PropertyMetadata(string.Empty, (d, e) => ((PageHeader)d)._title.Text = e.NewValue as string ?? string.Empty));

    public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register(
        nameof(Description), typeof(string), typeof(PageHeader), new PropertyMetadata(string.Empty, (d, e) => ((PageHeader)d)._description.Text = e.NewValue as string ?? string.Empty));

    private readonly TextBlock _title = new() { Style = CodeBuiltStyle.Named("TitleTextBlockStyle") };
    /// <summary>
    /// Wrapping lets a long description make the header taller instead of running past its width.
    /// </summary>
    private readonly TextBlock _description = new() { Style = CodeBuiltStyle.Named("CodeBuilt.CaptionSecondaryText"), TextWrapping = TextWrapping.Wrap };

    public PageHeader()
    {
        var panel = new StackPanel { Spacing = 4, Margin = new Thickness(0, 0, 0, 16) };
        panel.Children.Add(_title);
        panel.Children.Add(_description);
        Content = panel;
    }

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public string Description
    {
        get => (string)GetValue(DescriptionProperty);
        set => SetValue(DescriptionProperty, value);
    }
}
