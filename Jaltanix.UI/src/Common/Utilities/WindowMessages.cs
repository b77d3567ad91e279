namespace Jaltanix.UI.Features.Common.Utilities;

/// <summary>The window messages the tray handles, with the values winuser.h and shellapi.h give them.</summary>
internal static class WindowMessages
{
    internal const uint WM_NULL = 0x0000;
    internal const uint WM_CLOSE = 0x0010;
    internal const uint WM_CONTEXTMENU = 0x007B;
    internal const uint WM_TIMER = 0x0113;
    internal const uint WM_LBUTTONDBLCLK = 0x0203;
    internal const uint WM_USER = 0x0400;
    internal const uint WM_APP = 0x8000;

    /// <summary>The icon was chosen with Enter or Space (NOTIFYICON_VERSION_4).</summary>
    internal const uint NIN_KEYSELECT = WM_USER + 1;
    internal const uint NIN_BALLOONUSERCLICK = WM_USER + 5;
}
