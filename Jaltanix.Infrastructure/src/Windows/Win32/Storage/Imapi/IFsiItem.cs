using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.Storage.Imapi;

[SupportedOSPlatform("windows6.0.6000")]
[global::System.Runtime.InteropServices.Guid("2C941FD9-975B-59BE-A960-9A2A262853A5")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
[ComImport]
internal interface IFsiItem
{
    BSTR Name { get; }

    BSTR FullPath { get; }

    double CreationTime { get; set; }

    double LastAccessedTime { get; set; }

    double LastModifiedTime { get; set; }

    VARIANT_BOOL IsHidden { get; set; }

    BSTR FileSystemName(FsiFileSystems fileSystem);

    BSTR FileSystemPath(FsiFileSystems fileSystem);
}
