#pragma warning disable CS0649 // Interop structs: native code or other assemblies fill the fields.
using Windows.Win32.Foundation;
using Windows.Win32.UI.WindowsAndMessaging;

namespace Windows.Win32.UI.Shell;

/// <summary>
/// shellapi.h NOTIFYICONDATAW as the 64-bit headers lay it out (the 32-bit headers pack it to 1;
/// the program builds for x64 and ARM64 only). cbSize must be set to the struct size.
/// </summary>
internal partial struct NOTIFYICONDATAW
{
    internal uint cbSize;
    internal HWND hWnd;
    internal uint uID;
    internal NOTIFY_ICON_DATA_FLAGS uFlags;
    internal uint uCallbackMessage;
    internal HICON hIcon;
    internal __char_128 szTip;
    internal uint dwState;
    internal uint dwStateMask;
    internal __char_256 szInfo;
    internal _Anonymous_e__Union Anonymous;
    internal __char_64 szInfoTitle;
    internal NOTIFY_ICON_INFOTIP_FLAGS dwInfoFlags;
    internal Guid guidItem;
    internal HICON hBalloonIcon;

    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    internal partial struct _Anonymous_e__Union
    {
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        internal uint uTimeout;
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        internal uint uVersion;
    }
}

internal enum NOTIFY_ICON_MESSAGE : uint
{
    NIM_ADD = 0x00000000,
    NIM_MODIFY = 0x00000001,
    NIM_DELETE = 0x00000002,
    NIM_SETVERSION = 0x00000004,
}

[Flags]
internal enum NOTIFY_ICON_DATA_FLAGS : uint
{
    NIF_MESSAGE = 0x00000001,
    NIF_ICON = 0x00000002,
    NIF_TIP = 0x00000004,
    NIF_INFO = 0x00000010,
    NIF_SHOWTIP = 0x00000080,
}

[Flags]
internal enum NOTIFY_ICON_INFOTIP_FLAGS : uint
{
    NIIF_INFO = 0x00000001,
}
