using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.Dxgi;

/// <summary>
/// dxgi.h IDXGIFactory1. The slots of IDXGIObject and IDXGIFactory come first, in header
/// order, because a ComImport interface lays out only the methods it declares.
/// </summary>
[Guid("770AAE78-F26F-4DBA-A829-253C83D1B387")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[ComImport]
internal interface IDXGIFactory1
{
    // IDXGIObject
    unsafe void SetPrivateData(in Guid Name, uint DataSize, void* pData);

    void SetPrivateDataInterface(in Guid Name, [MarshalAs(UnmanagedType.IUnknown)] object pUnknown);

    unsafe void GetPrivateData(in Guid Name, uint* pDataSize, void* pData);

    void GetParent(in Guid riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppParent);

    // IDXGIFactory; ppAdapter is an IDXGIAdapter, pDesc a DXGI_SWAP_CHAIN_DESC, ppSwapChain an
    // IDXGISwapChain.
    void EnumAdapters(uint Adapter, [MarshalAs(UnmanagedType.IUnknown)] out object ppAdapter);

    void MakeWindowAssociation(HWND WindowHandle, uint Flags);

    unsafe void GetWindowAssociation(HWND* pWindowHandle);

    unsafe void CreateSwapChain([MarshalAs(UnmanagedType.IUnknown)] object pDevice, void* pDesc, [MarshalAs(UnmanagedType.IUnknown)] out object ppSwapChain);

    void CreateSoftwareAdapter(nint Module, [MarshalAs(UnmanagedType.IUnknown)] out object ppAdapter);

    // IDXGIFactory1
    /// <summary>Throws a COMException (DXGI_ERROR_NOT_FOUND) past the last adapter.</summary>
    void EnumAdapters1(uint Adapter, out IDXGIAdapter1 ppAdapter);

    [PreserveSig]
    BOOL IsCurrent();
}
