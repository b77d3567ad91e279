using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.System.Memory;
using Windows.Win32.UI.Controls;
using Windows.Win32.UI.Shell;
using Windows.Win32.UI.WindowsAndMessaging;

namespace Windows.Win32;

/// <summary>
/// The notification-area icon's calls: the icon itself, its menu, the badge drawn on it, and the
/// heap trim the tray process runs while idle.
/// </summary>
internal static partial class PInvoke
{
    internal static unsafe PCWSTR IDI_APPLICATION => (char*)32512;

    [DllImport("SHELL32.dll", ExactSpelling = true, EntryPoint = "Shell_NotifyIconW")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern unsafe BOOL Shell_NotifyIcon(NOTIFY_ICON_MESSAGE dwMessage, NOTIFYICONDATAW* lpData);

    /// <summary>Returns how many icons were extracted; 0 when the file has none.</summary>
    [DllImport("SHELL32.dll", ExactSpelling = true, EntryPoint = "ExtractIconExW")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern unsafe uint ExtractIconEx(PCWSTR lpszFile, int nIconIndex, [Optional] HICON* phiconLarge, [Optional] HICON* phiconSmall, uint nIcons);

    /// <summary>A system icon is shared: it is never destroyed, so a copy is taken to own.</summary>
    [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "LoadIconW")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern HICON LoadIcon(HINSTANCE hInstance, PCWSTR lpIconName);

    [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "CopyIcon")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern HICON CopyIcon(HICON hIcon);

    [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "DestroyIcon")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern BOOL DestroyIcon(HICON hIcon);

    [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "GetIconInfo")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern unsafe BOOL GetIconInfo(HICON hIcon, ICONINFO* piconinfo);

    /// <summary>The bitmaps are copied into the icon, so the caller still deletes its own.</summary>
    [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "CreateIconIndirect")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern unsafe HICON CreateIconIndirect(ICONINFO* piconinfo);

    [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "GetDC")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern HDC GetDC(HWND hWnd);

    [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "ReleaseDC")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern int ReleaseDC(HWND hWnd, HDC hDC);

    [DllImport("GDI32.dll", ExactSpelling = true, EntryPoint = "GetObjectW")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern unsafe int GetObject(HGDIOBJ h, int c, [Optional] void* pv);

    /// <summary>Returns the scan lines copied; the header says the format wanted.</summary>
    [DllImport("GDI32.dll", ExactSpelling = true, EntryPoint = "GetDIBits")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern unsafe int GetDIBits(HDC hdc, HBITMAP hbm, uint start, uint cLines, [Optional] void* lpvBits, BITMAPINFO* lpbmi, DIB_USAGE usage);

    [DllImport("GDI32.dll", ExactSpelling = true, EntryPoint = "CreateBitmap")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern unsafe HBITMAP CreateBitmap(int nWidth, int nHeight, uint nPlanes, uint nBitCount, [Optional] void* lpBits);

    [DllImport("GDI32.dll", ExactSpelling = true, EntryPoint = "DeleteObject")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern BOOL DeleteObject(HGDIOBJ ho);

    [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "CreatePopupMenu")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern HMENU CreatePopupMenu();

    /// <summary>With MF_POPUP, uIDNewItem is the submenu's handle.</summary>
    [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "AppendMenuW")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern BOOL AppendMenu(HMENU hMenu, MENU_ITEM_FLAGS uFlags, nuint uIDNewItem, PCWSTR lpNewItem);

    internal static unsafe BOOL AppendMenu(HMENU hMenu, MENU_ITEM_FLAGS uFlags, nuint uIDNewItem, string? lpNewItem)
    {
        fixed (char* pLpNewItem = lpNewItem)
            return AppendMenu(hMenu, uFlags, uIDNewItem, pLpNewItem);
    }

    /// <summary>Destroys the submenus too.</summary>
    [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "DestroyMenu")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern BOOL DestroyMenu(HMENU hMenu);

    /// <summary>With TPM_RETURNCMD the result is the chosen item's id, 0 when none was chosen.</summary>
    [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "TrackPopupMenuEx")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern unsafe BOOL TrackPopupMenuEx(HMENU hMenu, TRACK_POPUP_MENU_FLAGS uFlags, int x, int y, HWND hwnd, [Optional] void* lptpm);

    /// <summary>Returns the size of the largest free block; 0 on failure.</summary>
    [DllImport("KERNEL32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "HeapCompact")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern nuint HeapCompact(HANDLE hHeap, HEAP_FLAGS dwFlags);

    /// <summary>uxtheme ordinal 135 (exported by ordinal only, Windows 10 1903 and later).</summary>
    [DllImport("UXTHEME.dll", EntryPoint = "#135")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern PreferredAppMode SetPreferredAppMode(PreferredAppMode appMode);

    /// <summary>uxtheme ordinal 136: menus opened afterwards use the mode just set.</summary>
    [DllImport("UXTHEME.dll", EntryPoint = "#136")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern void FlushMenuThemes();
}
