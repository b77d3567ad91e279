using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.Storage.Imapi;

[global::System.Runtime.InteropServices.Guid("2C941FDA-975B-59BE-A960-9A2A262853A5")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows6.0.6000")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
[ComImport]
internal interface IEnumFsiItems
{
    void Next(uint celt, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] IFsiItem[] rgelt, out uint pceltFetched);

    void Skip(uint celt);

    void Reset();

    void Clone(out IEnumFsiItems ppEnum);
}
