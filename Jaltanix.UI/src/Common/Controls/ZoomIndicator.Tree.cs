/*
 * Builds the zoom readout: semibold, centered text in a rounded acrylic pill tinted from the app's
 * theme resources.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>The tree of ZoomIndicator.xaml, built in code.</summary>
public sealed partial class ZoomIndicator
{
    private TextBlock ZoomText;

    private void InitializeComponent()
    {
        ZoomText = new TextBlock
        {
            FontSize = 20,
            FontWeight = FontWeights.SemiBold,
            Foreground = (Brush)Application.Current.Resources["TextFillColorPrimaryBrush"],
            HorizontalAlignment = HorizontalAlignment.Center,
        };
        Content = new Border
        {
            CornerRadius = new CornerRadius(16),
            Padding = new Thickness(16, 8, 16, 8),
            Margin = new Thickness(0, 12, 0, 0),
            Background = new AcrylicBrush
            {
                TintColor = (global::Windows.UI.Color)Application.Current.Resources["SystemChromeMediumColor"],
                TintOpacity = 0.6,
            },
            Child = ZoomText,
        };
    }
}
