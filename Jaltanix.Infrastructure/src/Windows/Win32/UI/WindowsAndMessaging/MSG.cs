/*
 * Holds the winuser.h MSG struct that message retrieval fills, the zero members of both window
 * style flag enums, and a timer callback delegate.
 */
#pragma warning disable CS0649 // Interop structs: native code or other assemblies fill the fields.
using Windows.Win32.Foundation;

namespace Windows.Win32.UI.WindowsAndMessaging;

/// <summary>winuser.h MSG (the lPrivate field exists only under _MAC).</summary>
internal partial struct MSG
{
    internal HWND hwnd;
    internal uint message;
    internal WPARAM wParam;
    internal LPARAM lParam;
    /// <summary>
    /// The system tick count when the message was posted.
    /// </summary>
    internal uint time;
    internal POINT pt;
}

[Flags]
internal enum WINDOW_STYLE : uint
{
    WS_OVERLAPPED = 0x00000000,
}

[Flags]
internal enum WINDOW_EX_STYLE : uint
{
    WS_EX_LEFT = 0x00000000,
}

/// <summary>
/// Winapi uses the platform's default calling convention, which is what a native timer callback
/// expects.
/// </summary>
[global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Winapi)]
internal delegate void TIMERPROC(HWND param0, uint param1, nuint param2, uint param3);
