using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.Dxgi;

/// <summary>
/// dxgi1_4.h IDXGIAdapter3, with the slots of IDXGIObject, IDXGIAdapter, IDXGIAdapter1 and
/// IDXGIAdapter2 first in header order.
/// </summary>
[Guid("645967A4-1392-4310-A798-8053CE3E93FD")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[ComImport]
internal interface IDXGIAdapter3
{
    // IDXGIObject
    unsafe void SetPrivateData(in Guid Name, uint DataSize, void* pData);

    void SetPrivateDataInterface(in Guid Name, [MarshalAs(UnmanagedType.IUnknown)] object pUnknown);

    unsafe void GetPrivateData(in Guid Name, uint* pDataSize, void* pData);

    void GetParent(in Guid riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppParent);

    // IDXGIAdapter
    void EnumOutputs(uint Output, [MarshalAs(UnmanagedType.IUnknown)] out object ppOutput);

    unsafe void GetDesc(void* pDesc);

    void CheckInterfaceSupport(in Guid InterfaceName, out long pUMDVersion);

    // IDXGIAdapter1
    DXGI_ADAPTER_DESC1 GetDesc1();

    // IDXGIAdapter2; pDesc is a DXGI_ADAPTER_DESC2.
    unsafe void GetDesc2(void* pDesc);

    // IDXGIAdapter3; the two Unregister methods return void, not an HRESULT.
    void RegisterHardwareContentProtectionTeardownStatusEvent(HANDLE hEvent, out uint pdwCookie);

    [PreserveSig]
    void UnregisterHardwareContentProtectionTeardownStatus(uint dwCookie);

    void QueryVideoMemoryInfo(uint NodeIndex, DXGI_MEMORY_SEGMENT_GROUP MemorySegmentGroup, out DXGI_QUERY_VIDEO_MEMORY_INFO pVideoMemoryInfo);

    void SetVideoMemoryReservation(uint NodeIndex, DXGI_MEMORY_SEGMENT_GROUP MemorySegmentGroup, ulong Reservation);

    void RegisterVideoMemoryBudgetChangeNotificationEvent(HANDLE hEvent, out uint pdwCookie);

    [PreserveSig]
    void UnregisterVideoMemoryBudgetChangeNotification(uint dwCookie);
}
