using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.System.Memory;
using Windows.Win32.UI.Shell;
using Windows.Win32.UI.WindowsAndMessaging;

namespace Windows.Win32;

/// <summary>
/// The calls the UI project makes: the tray host's hidden window, subclass, timers and message
/// loop, and the memory breakdown's region, heap and video-memory queries.
/// </summary>
internal static partial class PInvoke
{
    [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "CreateWindowExW")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern unsafe HWND CreateWindowEx(WINDOW_EX_STYLE dwExStyle, PCWSTR lpClassName, PCWSTR lpWindowName, WINDOW_STYLE dwStyle, int X, int Y, int nWidth, int nHeight, HWND hWndParent, nint hMenu, nint hInstance, void* lpParam);

    /// <summary>
    /// String version. A null menu, instance or creation parameter is passed as zero; a window of
    /// a system class such as "STATIC" needs no instance.
    /// </summary>
    internal static unsafe HWND CreateWindowEx(WINDOW_EX_STYLE dwExStyle, string lpClassName, string lpWindowName, WINDOW_STYLE dwStyle, int X, int Y, int nWidth, int nHeight, HWND hWndParent, nint? hMenu, nint? hInstance, nint? lpParam)
    {
        fixed (char* pLpClassName = lpClassName)
            fixed (char* pLpWindowName = lpWindowName)
                return CreateWindowEx(dwExStyle, pLpClassName, pLpWindowName, dwStyle, X, Y, nWidth, nHeight, hWndParent, hMenu ?? 0, hInstance ?? 0, (void*)(lpParam ?? 0));
    }

    [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "DestroyWindow")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern BOOL DestroyWindow(HWND hWnd);

    /// <summary>
    /// pfnSubclass and uIdSubclass together identify the subclass; RemoveWindowSubclass needs the
    /// same pair. The delegate must stay referenced until it is removed.
    /// </summary>
    [DllImport("COMCTL32.dll", ExactSpelling = true, EntryPoint = "SetWindowSubclass")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern BOOL SetWindowSubclass(HWND hWnd, SUBCLASSPROC pfnSubclass, nuint uIdSubclass, nuint dwRefData);

    [DllImport("COMCTL32.dll", ExactSpelling = true, EntryPoint = "RemoveWindowSubclass")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern BOOL RemoveWindowSubclass(HWND hWnd, SUBCLASSPROC pfnSubclass, nuint uIdSubclass);

    [DllImport("COMCTL32.dll", ExactSpelling = true, EntryPoint = "DefSubclassProc")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern LRESULT DefSubclassProc(HWND hWnd, uint uMsg, WPARAM wParam, LPARAM lParam);

    /// <summary>Setting a timer whose id is already set on the window replaces it.</summary>
    [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "SetTimer")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern nuint SetTimer(HWND hWnd, nuint nIDEvent, uint uElapse, TIMERPROC? lpTimerFunc);

    [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "KillTimer")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern BOOL KillTimer(HWND hWnd, nuint uIDEvent);

    /// <summary>Returns 0 for WM_QUIT, -1 on error and nonzero otherwise.</summary>
    [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "GetMessageW")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern BOOL GetMessage(out MSG lpMsg, HWND hWnd, uint wMsgFilterMin, uint wMsgFilterMax);

    [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "TranslateMessage")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern BOOL TranslateMessage(in MSG lpMsg);

    [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "DispatchMessageW")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern LRESULT DispatchMessage(in MSG lpMsg);

    [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "PostQuitMessage")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern void PostQuitMessage(int nExitCode);

    /// <summary>Only a process that may set the foreground window can pass that right on.</summary>
    [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "AllowSetForegroundWindow")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern BOOL AllowSetForegroundWindow(uint dwProcessId);

    /// <summary>Returns the bytes written to lpBuffer, 0 once lpAddress is past the last region.</summary>
    [DllImport("KERNEL32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "VirtualQuery")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern unsafe nuint VirtualQuery([Optional] void* lpAddress, MEMORY_BASIC_INFORMATION* lpBuffer, nuint dwLength);

    /// <summary>Returns the process's heap count, which can exceed NumberOfHeaps; only that many are written.</summary>
    [DllImport("KERNEL32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "GetProcessHeaps")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern unsafe uint GetProcessHeaps(uint NumberOfHeaps, HANDLE* ProcessHeaps);

    [DllImport("KERNEL32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "HeapSummary")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern unsafe BOOL HeapSummary(HANDLE hHeap, uint dwFlags, HEAP_SUMMARY* lpSummary);

    /// <summary>riid names the factory interface wanted, such as IDXGIFactory1.</summary>
    [DllImport("dxgi.dll", ExactSpelling = true, EntryPoint = "CreateDXGIFactory1")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern HRESULT CreateDXGIFactory1(in Guid riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppFactory);
}
