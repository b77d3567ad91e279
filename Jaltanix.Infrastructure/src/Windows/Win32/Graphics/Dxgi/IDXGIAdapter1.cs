using System.Runtime.InteropServices;

namespace Windows.Win32.Graphics.Dxgi;

/// <summary>
/// dxgi.h IDXGIAdapter1, with the slots of IDXGIObject and IDXGIAdapter first in header order.
/// </summary>
[Guid("29038F61-3839-4626-91FD-086879011A05")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[ComImport]
internal interface IDXGIAdapter1
{
    // IDXGIObject
    unsafe void SetPrivateData(in Guid Name, uint DataSize, void* pData);

    void SetPrivateDataInterface(in Guid Name, [MarshalAs(UnmanagedType.IUnknown)] object pUnknown);

    unsafe void GetPrivateData(in Guid Name, uint* pDataSize, void* pData);

    void GetParent(in Guid riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppParent);

    // IDXGIAdapter; ppOutput is an IDXGIOutput, pDesc a DXGI_ADAPTER_DESC.
    void EnumOutputs(uint Output, [MarshalAs(UnmanagedType.IUnknown)] out object ppOutput);

    unsafe void GetDesc(void* pDesc);

    void CheckInterfaceSupport(in Guid InterfaceName, out long pUMDVersion);

    // IDXGIAdapter1
    DXGI_ADAPTER_DESC1 GetDesc1();
}
