using System.Runtime.InteropServices;

namespace Windows.Win32.UI.Shell.Common;

/// <summary>shtypes.h declares both under pack(1); an ID list is a run of SHITEMIDs ended by cb 0.</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal partial struct ITEMIDLIST
{
    internal SHITEMID mkid;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal unsafe partial struct SHITEMID
{
    internal ushort cb;
    internal fixed byte abID[1];
}
