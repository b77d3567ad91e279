using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using Windows.Win32.System.Ole;

namespace Windows.Win32.Storage.Imapi;

[SupportedOSPlatform("windows6.0.6000")]
[global::System.Runtime.InteropServices.Guid("2C941FDC-975B-59BE-A960-9A2A262853A5")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
[ComImport]
internal interface IFsiDirectoryItem : IFsiItem
{
    new BSTR Name { get; }

    new BSTR FullPath { get; }

    new double CreationTime { get; set; }

    new double LastAccessedTime { get; set; }

    new double LastModifiedTime { get; set; }

    new VARIANT_BOOL IsHidden { get; set; }

    new BSTR FileSystemName(FsiFileSystems fileSystem);

    new BSTR FileSystemPath(FsiFileSystems fileSystem);

    IEnumVARIANT _NewEnum { get; }

    IFsiItem get_Item(BSTR path);

    int Count { get; }

    IEnumFsiItems EnumFsiItems { get; }

    void AddDirectory(BSTR path);

    void AddFile(BSTR path, IStream fileData);

    void AddTree(BSTR sourceDirectory, VARIANT_BOOL includeBaseDirectory);

    void Add(IFsiItem item);

    void Remove(BSTR path);

    void RemoveTree(BSTR path);
}
