using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml.Input;
using Windows.System;
using Windows.UI.Core;

namespace Jaltanix.UI.Features.Common.Helpers;

/// <summary>
/// Page Up, Page Down, Ctrl+Home and Ctrl+End scroll a page's list even while a control inside
/// one of its items has focus, since those controls would otherwise swallow the keys.
/// </summary>
internal static class PageScrollHelper
{
    public static void Attach(UIElement owner, ScrollViewer scroller)
    {
        // handledEventsToo: combo boxes and number boxes mark these keys handled.
        owner.AddHandler(UIElement.KeyDownEvent, new KeyEventHandler((_, e) =>
        {
            var control = InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Control)
                .HasFlag(CoreVirtualKeyStates.Down);
            double? offset = e.Key switch
            {
                VirtualKey.PageDown => scroller.VerticalOffset + scroller.ViewportHeight * 0.9,
                VirtualKey.PageUp => scroller.VerticalOffset - scroller.ViewportHeight * 0.9,
                VirtualKey.Home when control => 0,
                VirtualKey.End when control => scroller.ScrollableHeight,
                _ => null,
            };
            if (offset is { } target)
            {
                scroller.ChangeView(null, Math.Clamp(target, 0, scroller.ScrollableHeight), null);
                e.Handled = true;
            }
        }), true);
    }
}
