/*
 * Declares the dual COM boot-options interface, which attaches a boot image stream together with
 * its platform and emulation. Member order sets the vtable slots, so reordering the members breaks
 * calls.
 */
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;

namespace Windows.Win32.Storage.Imapi;

[Guid("2C941FD4-975B-59BE-A960-9A2A262853A5")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
[ComImport]
internal interface IBootOptions
{
    IStream BootImage { get; }

    BSTR Manufacturer { get; set; }

    PlatformId PlatformId { get; set; }

    EmulationType Emulation { get; set; }

    uint ImageSize { get; }

    void AssignBootImage(IStream newVal);
}
