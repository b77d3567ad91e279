// Stand-in for the CommunityToolkit.WinUI.UI.Controls DataGridRowsPresenter, which no registry here serves: only the members Jaltanix calls.
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;

namespace CommunityToolkit.WinUI.UI.Controls.Primitives;

/// <summary>
/// The grid's viewport: stacks the rows, shifted up by the scroll offset and clipped to its own
/// size, so a row's place within it is its place on screen.
/// </summary>
public class DataGridRowsPresenter : Panel
{
    private double offset;

    internal double Offset { get => offset; set { offset = value; InvalidateArrange(); } }

    /// <summary>After each arrange: the rows' total height and the viewport's.</summary>
    internal event Action<double, double>? Arranged;

    protected override Size MeasureOverride(Size availableSize)
    {
        double width = 0, height = 0;
        foreach (var row in Children)
        {
            row.Measure(new Size(availableSize.Width, double.PositiveInfinity));
            width = Math.Max(width, row.DesiredSize.Width);
            height += row.DesiredSize.Height;
        }

        return new Size(width, Math.Min(height, availableSize.Height));
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        var y = -offset;
        foreach (var row in Children)
        {
            row.Arrange(new Rect(0, y, finalSize.Width, row.DesiredSize.Height));
            y += row.DesiredSize.Height;
        }

        Clip = new RectangleGeometry { Rect = new Rect(0, 0, finalSize.Width, finalSize.Height) };
        Arranged?.Invoke(y + offset, finalSize.Height);
        return finalSize;
    }
}
