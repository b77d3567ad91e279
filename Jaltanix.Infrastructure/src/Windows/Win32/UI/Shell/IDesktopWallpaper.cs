using System.Runtime.InteropServices;

namespace Windows.Win32.UI.Shell;

/// <summary>
/// shobjidl_core.h IDesktopWallpaper, up to SetSlideshow: the slots before it keep the vtable in
/// header order and are not called.
/// </summary>
[Guid("B92B56A9-8B55-4E14-9A89-0199BBB6F93B")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[ComImport]
internal interface IDesktopWallpaper
{
    void SetWallpaper(nint monitorID, nint wallpaper);

    void GetWallpaper(nint monitorID, out nint wallpaper);

    void GetMonitorDevicePathAt(uint monitorIndex, out nint monitorID);

    void GetMonitorDevicePathCount(out uint count);

    void GetMonitorRECT(nint monitorID, nint displayRect);

    void SetBackgroundColor(uint color);

    void GetBackgroundColor(out uint color);

    void SetPosition(int position);

    void GetPosition(out int position);

    void SetSlideshow(IShellItemArray items);
}

/// <summary>The DesktopWallpaper coclass.</summary>
internal static class DesktopWallpaper
{
    internal static readonly Guid Clsid = new("C2CF3110-460E-4FC1-B9D0-8A1C0C9CC4BD");
}
