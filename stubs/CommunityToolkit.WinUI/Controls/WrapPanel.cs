// Stand-in for CommunityToolkit.WinUI's WrapPanel, which no registry here serves: only the members Jaltanix calls.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;

namespace CommunityToolkit.WinUI.Controls;

/// <summary>
/// Lays children out left to right and starts a new line when the next one does not fit.
/// </summary>
public class WrapPanel : Panel
{
    public static readonly DependencyProperty HorizontalSpacingProperty = Register(nameof(HorizontalSpacing));
    public static readonly DependencyProperty VerticalSpacingProperty = Register(nameof(VerticalSpacing));

    public double HorizontalSpacing { get => (double)GetValue(HorizontalSpacingProperty); set => SetValue(HorizontalSpacingProperty, value); }

    public double VerticalSpacing { get => (double)GetValue(VerticalSpacingProperty); set => SetValue(VerticalSpacingProperty, value); }

    protected override Size MeasureOverride(Size availableSize)
    {
        foreach (var child in Children)
        {
            child.Measure(availableSize);
        }

        return Place(availableSize.Width, arrange: false);
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        Place(finalSize.Width, arrange: true);
        return finalSize;
    }

    private static DependencyProperty Register(string name) =>
        DependencyProperty.Register(name, typeof(double), typeof(WrapPanel),
            new PropertyMetadata(0.0, (d, _) => ((WrapPanel)d).InvalidateMeasure()));

    // Measure and arrange share one walk, so both agree on where each line breaks.
    private Size Place(double width, bool arrange)
    {
        double x = 0, y = 0, lineHeight = 0, usedWidth = 0;
        foreach (var child in Children)
        {
            var size = child.DesiredSize;
            if (size.Width == 0 && size.Height == 0)
            {
                continue;
            }

            if (x > 0 && x + size.Width > width)
            {
                x = 0;
                y += lineHeight + VerticalSpacing;
                lineHeight = 0;
            }

            if (arrange)
            {
                child.Arrange(new Rect(x, y, size.Width, size.Height));
            }

            usedWidth = Math.Max(usedWidth, x + size.Width);
            x += size.Width + HorizontalSpacing;
            lineHeight = Math.Max(lineHeight, size.Height);
        }

        return new Size(usedWidth, y + lineHeight);
    }
}
