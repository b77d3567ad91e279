using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>
/// Fits a mode bar (one row of parts in a grid) to the width it is given. Parts give way in order:
/// first the secondary part (targeting, status) drops to a lane of its own under the row, then the
/// description goes. The title and the buttons always stay.
/// </summary>
internal static class ModeBarLayout
{
    internal enum Fitting
    {
        /// <summary>Everything in one row.</summary>
        Inline,
        /// <summary>The secondary part in the lane below the row.</summary>
        Lane,
        /// <summary>As Lane, and the description hidden.</summary>
        Compact,
    }

    // Where each secondary part sits in the one-row layout, to put it back there.
    private static readonly ConditionalWeakTable<FrameworkElement, StrongBox<int>> InlineColumns = new();

    /// <summary>
    /// The first fitting whose row is no wider than what is available. A row too wide even compact
    /// still gets Compact: that is as narrow as the bar goes.
    /// </summary>
    internal static Fitting Choose(double available, double rowWidth, double secondaryWidth) =>
        rowWidth <= available ? Fitting.Inline
        : rowWidth - secondaryWidth <= available ? Fitting.Lane
        : Fitting.Compact;

    /// <param name="laneSpan">How many columns, from the first, the lane spans.</param>
    /// <param name="inlineBannerMargin">The description's margin while the row holds everything.</param>
    public static void Fit(double available, Grid bar, FrameworkElement description, FrameworkElement secondary,
        int laneSpan, Thickness inlineBannerMargin)
    {
        var inlineColumn = InlineColumns.GetValue(secondary, s => new StrongBox<int>(Grid.GetColumn(s))).Value;
        Place(bar, description, secondary, Fitting.Inline, inlineColumn, laneSpan, inlineBannerMargin);

        // Measured one-row and unconstrained: the width the whole row asks for, and the secondary part's share.
        var unbounded = new Size(double.PositiveInfinity, double.PositiveInfinity);
        bar.Measure(unbounded);
        var fitting = Choose(available, bar.DesiredSize.Width, secondary.DesiredSize.Width);
        Place(bar, description, secondary, fitting, inlineColumn, laneSpan, inlineBannerMargin);
    }

    private static void Place(Grid bar, FrameworkElement description, FrameworkElement secondary, Fitting fitting,
        int inlineColumn, int laneSpan, Thickness inlineBannerMargin)
    {
        while (bar.RowDefinitions.Count < 2)
            bar.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

        var inLane = fitting != Fitting.Inline;
        Grid.SetRow(secondary, inLane ? 1 : 0);
        Grid.SetColumn(secondary, inLane ? 0 : inlineColumn);
        Grid.SetColumnSpan(secondary, inLane ? laneSpan : 1);
        description.Margin = inLane ? new Thickness(0) : inlineBannerMargin;
        description.Visibility = fitting == Fitting.Compact ? Visibility.Collapsed : Visibility.Visible;
    }
}
