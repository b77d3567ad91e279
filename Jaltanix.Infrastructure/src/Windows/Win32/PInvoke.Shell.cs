using System.Runtime.InteropServices;
using Windows.Win32.UI.Shell;

namespace Windows.Win32;

/// <summary>The shell's change notification, and the shell items a folder is handed over as.</summary>
internal static partial class PInvoke
{
    /// <summary>SHCNE_ASSOCCHANGED with SHCNF_IDLIST and no items makes Explorer reread its handlers and icons.</summary>
    [DllImport("SHELL32.dll", ExactSpelling = true, EntryPoint = "SHChangeNotify")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern unsafe void SHChangeNotify(int wEventId, uint uFlags, void* dwItem1, void* dwItem2);

    internal const int SHCNE_ASSOCCHANGED = 0x08000000;
    internal const uint SHCNF_IDLIST = 0;

    /// <summary>A failed HRESULT is thrown as its exception.</summary>
    [DllImport("SHELL32.dll", ExactSpelling = true, PreserveSig = false, EntryPoint = "SHCreateItemFromParsingName")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern void SHCreateItemFromParsingName([MarshalAs(UnmanagedType.LPWStr)] string pszPath, nint pbc, in Guid riid, out IShellItem ppv);

    [DllImport("SHELL32.dll", ExactSpelling = true, PreserveSig = false, EntryPoint = "SHCreateShellItemArrayFromShellItem")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern void SHCreateShellItemArrayFromShellItem(IShellItem psi, in Guid riid, out IShellItemArray ppv);
}
