/*
 * Sizes a scrollable list inside a dialog so that the whole dialog fits the window. Wrap first
 * caps the list at a fixed limit. Once the content panel loads, it listens for root and size
 * changes and recomputes the list's MaxHeight from the window height, minus a fixed chrome
 * allowance and whatever else the panel holds. Unloading removes those handlers again.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Jaltanix.UI.Features.Common.Dialogs;

internal static class DialogListLayout
{
    internal const double ConfirmationListLimit = 250;
    internal const double SummaryListLimit = 320;

    private const double DialogChrome = 180;
    private const double MinimumBodyHeight = 96;
    private const double MinimumListHeight = 64;

    /// <summary>
    /// Example: a 500-high window gives a body of 320. A 200-high window would give 20, so the 96
    /// floor applies instead.
    /// </summary>
    internal static double BodyHeight(double windowHeight) =>
        Math.Max(MinimumBodyHeight, windowHeight - DialogChrome);

    /// <summary>
    /// Keeps the list between 64 and the limit. With a body of 320, other content of 100 and a
    /// limit of 250, the result is 220.
    /// </summary>
    internal static double ListHeight(double bodyHeight, double otherContentHeight, double listLimit) =>
        Math.Clamp(bodyHeight - otherContentHeight, MinimumListHeight, listLimit);

    internal static StackPanel Wrap(XamlRoot root, StackPanel content, ScrollViewer? list, double listLimit)
    {
        if (list == null)
        {
            return content;
        }

        list.MaxHeight = listLimit;
        list.VerticalScrollMode = ScrollMode.Enabled;
        list.VerticalScrollBarVisibility = ScrollBarVisibility.Visible;
        list.IsVerticalScrollChainingEnabled = false;
        list.IsTabStop = true;

        void UpdateMaximum()
        {
            // Before layout the panel reports no height, and the list would be sized against
            // nothing, so the update waits until the panel is measured.
            if (content.ActualHeight <= 0)
            {
                return;
            }

            // Subtracting the list's current height leaves only the surrounding content, so the
            // list can grow into the space that remains.
            var otherContentHeight = Math.Max(0, content.ActualHeight - list.ActualHeight);
            list.MaxHeight = ListHeight(BodyHeight(root.Size.Height), otherContentHeight, listLimit);
        }

        void HandleRootChanged(XamlRoot sender, XamlRootChangedEventArgs args) => UpdateMaximum();
        void HandleSizeChanged(object sender, SizeChangedEventArgs args) => UpdateMaximum();

        void Attach(object sender, RoutedEventArgs args)
        {
            // Attach removes itself so its subscriptions are added only once; Detach does the same
            // for Unloaded.
            content.Loaded -= Attach;
            root.Changed += HandleRootChanged;
            content.SizeChanged += HandleSizeChanged;
            UpdateMaximum();
        }

        void Detach(object sender, RoutedEventArgs args)
        {
            content.Unloaded -= Detach;
            root.Changed -= HandleRootChanged;
            content.SizeChanged -= HandleSizeChanged;
        }

        content.Loaded += Attach;
        content.Unloaded += Detach;
        return content;
    }
}
