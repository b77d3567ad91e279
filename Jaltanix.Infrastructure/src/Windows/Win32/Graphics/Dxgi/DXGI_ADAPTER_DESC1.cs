/*
 * Native layouts that DXGI fills: the adapter description from GetDesc1, and the memory figures
 * that QueryVideoMemoryInfo reports for one segment group.
 */
#pragma warning disable CS0649 // Interop structs: native code or other assemblies fill the fields.
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.Dxgi;

internal partial struct DXGI_ADAPTER_DESC1
{
    /// <summary>
    /// Order and types must match the header exactly, because the runtime copies these fields by
    /// position.
    /// </summary>
    internal __char_128 Description;
    internal uint VendorId;
    internal uint DeviceId;
    internal uint SubSysId;
    internal uint Revision;
    /// <summary>
    /// nuint matches SIZE_T: 4 bytes in a 32-bit process and 8 in a 64-bit one.
    /// </summary>
    internal nuint DedicatedVideoMemory;
    internal nuint DedicatedSystemMemory;
    internal nuint SharedSystemMemory;
    internal LUID AdapterLuid;
    internal uint Flags;
}

internal partial struct DXGI_QUERY_VIDEO_MEMORY_INFO
{
    internal ulong Budget;
    internal ulong CurrentUsage;
    internal ulong AvailableForReservation;
    internal ulong CurrentReservation;
}

internal enum DXGI_MEMORY_SEGMENT_GROUP
{
    DXGI_MEMORY_SEGMENT_GROUP_LOCAL = 0,
    DXGI_MEMORY_SEGMENT_GROUP_NON_LOCAL = 1,
}
