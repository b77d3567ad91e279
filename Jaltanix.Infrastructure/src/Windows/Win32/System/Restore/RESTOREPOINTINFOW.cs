using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32.System.Restore;

/// <summary>srrestoreptapi.h declares this under pack(1).</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal partial struct RESTOREPOINTINFOW
{
    internal RESTOREPOINTINFO_EVENT_TYPE dwEventType;
    internal RESTOREPOINTINFO_TYPE dwRestorePtType;
    internal long llSequenceNumber;
    internal __char_256 szDescription;
}

/// <summary>
/// Packed to 1 like the header, so llSequenceNumber sits at offset 4 and the struct is 12 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal partial struct STATEMGRSTATUS
{
    internal WIN32_ERROR nStatus;
    internal long llSequenceNumber;
}

internal enum RESTOREPOINTINFO_EVENT_TYPE : uint
{
    BEGIN_SYSTEM_CHANGE = 100,
    END_SYSTEM_CHANGE = 101,
    BEGIN_NESTED_SYSTEM_CHANGE = 102,
    END_NESTED_SYSTEM_CHANGE = 103,
}

internal enum RESTOREPOINTINFO_TYPE : uint
{
    APPLICATION_INSTALL = 0,
    APPLICATION_UNINSTALL = 1,
    DEVICE_DRIVER_INSTALL = 10,
    MODIFY_SETTINGS = 12,
    CANCELLED_OPERATION = 13,
}
