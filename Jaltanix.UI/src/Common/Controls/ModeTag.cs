/*
 * Shows a short caption text inside a padded, rounded, card-styled border, and collapses the whole
 * control while the text is null or empty. Both the Text property's change callback and the
 * constructor go through Show, so the label and the visibility always change together.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Jaltanix.UI.Features.Common.Helpers;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>A small pill naming the mode a card belongs to; hidden without text.</summary>
public sealed partial class ModeTag : UserControl
{
    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
        nameof(Text), typeof(string), typeof(ModeTag), new PropertyMetadata(null, (d, e) => ((ModeTag)d).Show(e.NewValue as string)));

    private readonly TextBlock _text = new() { Style = CodeBuiltStyle.Named("CodeBuilt.CaptionSecondaryText") };

    public ModeTag()
    {
        Content = new Border
        {
            Child = _text,
            Padding = new Thickness(6, 1, 6, 1),
            CornerRadius = new CornerRadius(8),
            Style = CodeBuiltStyle.Named("CodeBuilt.CardSurface"),
            VerticalAlignment = VerticalAlignment.Center,
        };
        // Starts hidden, because a property left at its default null never raises the change
        // callback.
        Show(null);
    }

    public string? Text
    {
        get => (string?)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    private void Show(string? text)
    {
        _text.Text = text ?? string.Empty;
        Visibility = string.IsNullOrEmpty(text) ? Visibility.Collapsed : Visibility.Visible;
    }
}
