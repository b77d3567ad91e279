using CommunityToolkit.WinUI;
using CommunityToolkit.WinUI.UI.Controls;
using CommunityToolkit.WinUI.UI.Controls.Primitives;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Automation.Provider;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace Jaltanix.UI.Features.Common.Helpers;

/// <summary>
/// Remembers and restores a page's scroll position across a round trip through
/// another page. Lists and grids are remembered by the row at the top of their
/// viewport; an ordinary <see cref="ScrollViewer"/> by its offset.
/// </summary>
internal static class ScrollMemory
{
    /// <summary>
    /// The vertical offset each scroll viewer key was left at, written when the viewer unloads and
    /// read when it loads again.
    /// </summary>
    private static readonly Dictionary<string, double> Offsets = new();

    /// <summary>
    /// Per list key: the index of the topmost row in view, and how many pixels of that row lay
    /// above the viewport.
    /// </summary>
    static readonly Dictionary<string, (int Index, double Into)> ListAnchors = new();

    /// <summary>
    /// The position a key remembers: the index and top of the topmost row.
    /// </summary>
    static readonly Dictionary<string, (int Index, double Into)> GridRows = new();

    /// <summary>
    /// Every key being restored.
    /// </summary>
    /// <remarks>
    /// Restoring scrolls a list or grid, and those scrolls are not recorded while
    /// the restore is running.
    /// </remarks>
    static readonly HashSet<string> Restoring = [];

    /// <summary>
    /// Remembers every position this list scrolls to, once the scrolling has stopped.
    /// </summary>
    public static void Track(string key, ListViewBase list, ScrollViewer scroller)
    {
        scroller.ViewChanged += (_, e) =>
        {
            // Only the end of a scroll is recorded. Scrolls made by a running restore are skipped
            // so they cannot overwrite the anchor being restored.
            if (!e.IsIntermediate && !Restoring.Contains(key))
            {
                Save(key, list, scroller);
            }
        };
    }

    /// <summary>
    /// Records the position a list is showing: the topmost row still in view, and
    /// where it begins.
    /// </summary>
    private static void Save(string key, ListViewBase list, ScrollViewer scroller)
    {
        // Unrealized containers are skipped. If no realized row is in view, the earlier anchor
        // stays as it was.
        for (var i = 0; i < list.Items.Count; i++)
        {
            if (list.ContainerFromIndex(i) is not FrameworkElement element)
            {
                continue;
            }

            var top = TopIn(scroller, element);
            // The first row whose bottom lies below the viewport's top is the anchor. For example,
            // top -30 and height 40 give a bottom at 10, so the anchor is (i, 30).
            if (top + element.ActualHeight > 0)
            {
                ListAnchors[key] = (i, -top);
                return;
            }
        }
    }

    /// <summary>
    /// Brings a list back to where it was, once its items can be scrolled to.
    /// </summary>
    /// <remarks>
    /// A list exists before its items are measured, so the position cannot be set
    /// when the list is rebuilt. An item not yet realized is scrolled into view;
    /// a realized one is corrected by the pixels it stands off, and the scroll is
    /// repeated until the item is where it was left.
    /// </remarks>
    /// <param name="key">The list's restore key, matching <see cref="Track"/>.</param>
    /// <param name="list">The list to restore, already bound to its items.</param>
    /// <returns><c>true</c> when a saved position was sought — whether or not it
    /// was found before giving up.</returns>
    public static async Task<bool> RestoreAsync(string key, ListViewBase list)
    {
        // The anchor is taken out so it is used once. The finally block stores whatever position
        // the restore ends on.
        if (!ListAnchors.Remove(key, out var anchor)
            || list.FindDescendant<ScrollViewer>() is not { } scroller)
        {
            return false;
        }

        // Tracked only once there is something to restore: settling the scroll
        // changes the position that is about to be remembered.
        Restoring.Add(key);
        try
        {
            var tries = 0;
            var lastHeight = -1.0;
            var settled = 0;
            // The panel measures as the scroller is moved, so the position is
            // re-checked after a frame and rescrolled while it is out. The
            // position is right once the item has been where it is for several
            // frames running.
            for (var pass = 0; pass < 120 && settled < 5; pass++)
            {
                // Gives up when the list has unloaded or now has too few items for the anchor. The
                // finally block still saves.
                if (!list.IsLoaded || list.Items.Count <= anchor.Index)
                {
                    return false;
                }

                if (list.ContainerFromIndex(anchor.Index) is not FrameworkElement element)
                {
                    // Not yet measured. Their offsets are guessed from the ones
                    // already measured, so a container near the end cannot be asked
                    // for while being guessed at: the end is reached first.
                    settled = 0;
                    // Scrolling to the last item first makes every container before it get
                    // measured. The scroll back to the anchor then lands on measured offsets.
                    list.ScrollIntoView(list.Items[^1]);
                    list.ScrollIntoView(list.Items[anchor.Index]);
                }
                else
                {
                    // A result of zero means the row is back where it was. For example, a top of
                    // -30 with an Into of 30 gives 0.
                    var offset = TopIn(scroller, element) + anchor.Into;
                    // Two frames measured to the same pixel while the row kept the
                    // same height: the measured, not a row that was guessed at.
                    settled = Math.Abs(offset) < 1 && element.ActualHeight == lastHeight
                        ? settled + 1
                        : 0;
                    lastHeight = element.ActualHeight;
                    // At most three corrective scrolls are made. After that the loop only waits
                    // for the row to settle or for the pass limit.
                    if (Math.Abs(offset) >= 1 && tries++ < 3)
                    {
                        settled = 0;
                        scroller.ChangeView(null, scroller.VerticalOffset + offset, null,
                            disableAnimation: true);
                    }
                }

                // Each pass waits one rendered frame, so 120 passes bound how long the restore can
                // run.
                await RenderFrames.NextAsync();
            }

            return true;
        }
        finally
        {
            Restoring.Remove(key);
            // What the restore ends on is where the list is — even when the user
            // superseded it, in which case their position is the one restored.
            if (list.IsLoaded)
            {
                Save(key, list, scroller);
            }
        }
    }

    /// <summary>The distance of an element's top from the top of the scroller, in pixels.</summary>
    static double TopIn(ScrollViewer scroller, UIElement row)
    {
        // The element's origin in scroller coordinates. It is negative when the row starts above
        // the viewport.
        return row.TransformToVisual(scroller).TransformPoint(new Windows.Foundation.Point()).Y;
    }

    /// <summary>
    /// Remembers every position this grid scrolls to, once the scroll has held for
    /// two frames, and brings back the position remembered before.
    /// </summary>
    /// <returns><c>true</c> when a saved position was sought.</returns>
    public static Task<bool> KeepAsync(string key, DataGrid grid)
    {
        if (grid.FindDescendant<ScrollBar>(bar => bar.Orientation == Orientation.Vertical) is not { } scrollBar
            || grid.FindDescendant<DataGridRowsPresenter>() is not { } rows)
        {
            return Task.FromResult(false);
        }

        // Frames left before the grid's position is saved. Zero or less means the Rendering
        // handler is not attached.
        var framesLeft = 0;

        void saveWhenSettled(object? sender, object e)
        {
            framesLeft--;
            if (framesLeft > 0)
            {
                return;
            }

            CompositionTarget.Rendering -= saveWhenSettled;
            if (!Restoring.Contains(key))
            {
                Save(key, grid, rows);
            }
        }

        void onScrolled(object sender, RangeBaseValueChangedEventArgs e)
        {
            if (Restoring.Contains(key))
            {
                return;
            }

            // The handler is attached only when no countdown is running, so it is never added
            // twice.
            if (framesLeft <= 0)
            {
                CompositionTarget.Rendering += saveWhenSettled;
            }

            // Every scroll restarts the countdown. The save happens two frames after the last
            // change, not after the first one.
            framesLeft = 2;
        }

        void onUnloaded(object sender, RoutedEventArgs e)
        {
            // Detaching everything on unload stops the handlers from holding on to the grid and
            // from saving after it is gone.
            scrollBar.ValueChanged -= onScrolled;
            CompositionTarget.Rendering -= saveWhenSettled;
            framesLeft = 0;
            grid.Unloaded -= onUnloaded;
        }

        scrollBar.ValueChanged += onScrolled;
        grid.Unloaded += onUnloaded;

        // The handlers are attached before the restore starts. Saves from its own scrolls are held
        // back by Restoring.
        return RestoreAsync(key, grid, rows, scrollBar);
    }

    /// <summary>
    /// Remembers a grid's position: the index and the top of the topmost row that
    /// is at least partly inside its viewport. Nothing is stored when no row is.
    /// </summary>
    static void Save(string key, DataGrid grid, DataGridRowsPresenter rows)
    {
        if (!grid.IsLoaded)
        {
            return;
        }

        // Rows that are hidden, have no index or lie below the viewport have no top and are left
        // out.
        var top = GridAnchor(rows.Children.OfType<DataGridRow>()
            .Select(row => (row, top: TopIn(rows, row)))
            .Where(r => r.top is not null)
            .Select(r => (index: r.row.GetIndex(), top: r.top!.Value, height: r.row.ActualHeight)));
        if (top is { } anchor)
        {
            GridRows[key] = anchor;
        }
    }

    /// <summary>
    /// The row to remember and the position to return to it at, or <c>null</c>
    /// when no row is in view. The position is how far the row's top lies above
    /// the viewport, and zero when it lies inside it.
    /// </summary>
    internal static (int Index, double Into)? GridAnchor(IEnumerable<(int Index, double Top, double Height)> rows)
    {
        (int Index, double Top)? topmost = null;
        foreach (var (index, top, height) in rows)
        {
            // Children are not in index order, so the smallest top among rows that reach into the
            // viewport is chosen.
            if (top + height > 0 && (topmost is not { } t || top < t.Top))
            {
                topmost = (index, top);
            }
        }

        // For example, a top of -12 gives an Into of 12, and a top of 5 gives 0.
        return topmost is not { } r ? null : (r.Index, Math.Max(0, -r.Top));
    }

    /// <summary>
    /// Brings a grid back to where it was, once its rows can be scrolled to.
    /// </summary>
    /// <remarks>
    /// A row that has not been realized is brought into view through the grid;
    /// a realized one is corrected through the grid's own vertical scroll provider
    /// by the pixels it stands off, at most three times. The restore ends once the
    /// row has kept its position and height for five frames running.
    /// </remarks>
    static async Task<bool> RestoreAsync(
        string key, DataGrid grid, DataGridRowsPresenter rows, ScrollBar scrollBar)
    {
        // Index 0 with less than a pixel above the viewport is the grid's top, so there is nothing
        // to restore.
        if (!GridRows.Remove(key, out var anchor) || (anchor.Index == 0 && anchor.Into < 1))
        {
            return false;
        }

        Restoring.Add(key);
        try
        {
            var tries = 0;
            var lastHeight = -1.0;
            var lastTop = double.NaN;
            var settled = 0;
            // Until the row has stood still for five frames running, or for at
            // most 120 passes.
            for (var pass = 0; pass < 120 && settled < 5; pass++)
            {
                // The source is re-read on every pass so that a changed or emptied source ends the
                // restore.
                var items = grid.ItemsSource?.Cast<object>().ToList();
                if (!grid.IsLoaded
                    || items is null
                    || anchor.Index >= items.Count)
                {
                    return false;
                }

                var element = rows.Children.OfType<DataGridRow>().FirstOrDefault(r => r.GetIndex() == anchor.Index);
                var offset = element is not null ? TopIn(rows, element) : null;
                if (element is null || offset is null)
                {
                    // Not yet measured: its offset is guessed from the ones
                    // already measured, so it cannot be asked for while it is
                    // being guessed at — the end is reached first.
                    settled = 0;
                    // The same order as for lists: the last item first, then the anchor, so the
                    // anchor is reached over measured rows.
                    grid.ScrollIntoView(items[^1], null);
                    grid.ScrollIntoView(items[anchor.Index], null);
                }
                else if (Math.Abs(offset.Value + anchor.Into) >= 1 && tries++ < 3)
                {
                    // The row's offset and the part of it that was above the
                    // viewport give the pixels to scroll by.
                    settled = 0;
                    // The correction takes an extra frame so the grid can lay out before the row
                    // is measured again.
                    ScrollBy(grid, scrollBar, offset.Value + anchor.Into);
                    await RenderFrames.NextAsync();
                }
                else
                {
                    // Two frames measured to the same position while the row kept
                    // the same height: the measured, not a row that was guessed at.
                    settled = offset == lastTop && element.ActualHeight == lastHeight
                        ? settled + 1
                        : 0;
                    lastTop = offset.Value;
                    lastHeight = element.ActualHeight;
                }

                await RenderFrames.NextAsync();
            }

            return true;
        }
        finally
        {
            Restoring.Remove(key);
            // Save returns early by itself when the grid has unloaded.
            Save(key, grid, rows);
        }
    }

    /// <summary>
    /// Scrolls a grid by pixels through the grid's own scroll provider. Nothing is
    /// scrolled while the grid is disabled or has nothing to scroll.
    /// </summary>
    static void ScrollBy(DataGrid grid, ScrollBar scrollBar, double pixels)
    {
        // A Maximum of zero would divide by zero below. The grid's peer provides the Scroll
        // pattern only when the grid can scroll.
        if (grid.IsEnabled && scrollBar.Maximum > 0
            && FrameworkElementAutomationPeer.CreatePeerForElement(grid)
                .GetPattern(PatternInterface.Scroll) is IScrollProvider scroll)
        {
            // Pixels are turned into a percentage of the scroll range. For example, value 200 plus
            // 50 pixels over a maximum of 1000 gives 25.
            scroll.SetScrollPercent(
                ScrollPatternIdentifiers.NoScroll,
                Math.Clamp((scrollBar.Value + pixels) / scrollBar.Maximum * 100, 0, 100));
        }
    }

    /// <summary>The distance from the top of the rows' own viewport, in pixels;
    /// <c>null</c> when the row is not inside it.</summary>
    static double? TopIn(DataGridRowsPresenter rows, DataGridRow row)
    {
        if (row.Visibility != Visibility.Visible || row.GetIndex() < 0)
        {
            return null;
        }

        var top = row.TransformToVisual(rows).TransformPoint(new Windows.Foundation.Point()).Y;
        // A row starting at or below the viewport's bottom is not inside it.
        return top < rows.ActualHeight ? top : null;
    }

    /// <summary>
    /// Remembers every position this viewer is left at, and puts the last one back
    /// when the viewer is shown again.
    /// </summary>
    /// <remarks>
    /// The offset is remembered when the viewer leaves the tree. The restore stops
    /// as soon as the user scrolls, presses or types in the viewer.
    /// </remarks>
    /// <returns>Stops the restoring.</returns>
    public static Action Keep(string key, ScrollViewer viewer)
    {
        var restore = default(ScrollRestore?);

        void scrollTowardTarget(object? sender, object e)
        {
            if (restore is null)
            {
                return;
            }

            var offset = restore.NextOffset(viewer.ScrollableHeight);
            if (Math.Abs(viewer.VerticalOffset - offset) >= 1)
            {
                viewer.ChangeView(null, offset, null, disableAnimation: true);
            }

            if (restore.IsDone)
            {
                stopRestoring();
            }
        }

        void stopRestoring()
        {
            if (restore is null)
            {
                return;
            }

            restore = null;
            CompositionTarget.Rendering -= scrollTowardTarget;
        }

        void startRestoring()
        {
            // Nothing is restored without a positive saved offset or while a restore is already
            // running.
            if (!Offsets.TryGetValue(key, out var offset) || offset <= 0 || restore is not null)
            {
                return;
            }

            restore = new ScrollRestore(offset, viewer.VerticalOffset);
            CompositionTarget.Rendering += scrollTowardTarget;
        }

        // handledEventsToo is true so that wheel, press and key events already handled by child
        // controls still stop the restore.
        viewer.AddHandler(UIElement.PointerWheelChangedEvent, new PointerEventHandler((_, _) => stopRestoring()), true);
        viewer.AddHandler(UIElement.PointerPressedEvent, new PointerEventHandler((_, _) => stopRestoring()), true);
        viewer.AddHandler(UIElement.KeyDownEvent, new KeyEventHandler((_, _) => stopRestoring()), true);

        viewer.ViewChanged += (_, _) =>
        {
            // View changes that land on an offset the restore wrote are its own. Any other offset
            // is taken as the user's scroll.
            if (restore is { } r && !r.CausedOffset(viewer.VerticalOffset))
            {
                stopRestoring();
            }
        };

        viewer.Loaded += (_, _) => startRestoring();
        viewer.Unloaded += (_, _) =>
        {
            // While a restore is running, its target is kept instead of the clamped offset the
            // viewer has reached so far.
            Offsets[key] = restore?.Target ?? viewer.VerticalOffset;
            stopRestoring();
        };

        // Loaded has already fired for a viewer that is loaded, so the restore is started here.
        if (viewer.IsLoaded)
        {
            startRestoring();
        }

        return stopRestoring;
    }
}
