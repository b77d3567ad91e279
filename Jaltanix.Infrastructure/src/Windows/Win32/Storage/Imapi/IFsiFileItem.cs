using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;

namespace Windows.Win32.Storage.Imapi;

[SupportedOSPlatform("windows6.0.6000")]
[global::System.Runtime.InteropServices.Guid("2C941FDB-975B-59BE-A960-9A2A262853A5")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
[ComImport]
internal interface IFsiFileItem : IFsiItem
{
    new BSTR Name { get; }

    new BSTR FullPath { get; }

    new double CreationTime { get; set; }

    new double LastAccessedTime { get; set; }

    new double LastModifiedTime { get; set; }

    new VARIANT_BOOL IsHidden { get; set; }

    new BSTR FileSystemName(FsiFileSystems fileSystem);

    new BSTR FileSystemPath(FsiFileSystems fileSystem);

    long DataSize { get; }

    int DataSize32BitLow { get; }

    int DataSize32BitHigh { get; }

    IStream Data { get; set; }
}
