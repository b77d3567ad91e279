/*
 * Declares the dual COM interface that hands back a built image: its data stream, its progress
 * items, and its size as TotalBlocks blocks of BlockSize bytes.
 */
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;

namespace Windows.Win32.Storage.Imapi;

[Guid("2C941FD8-975B-59BE-A960-9A2A262853A5")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
[ComImport]
internal interface IFileSystemImageResult
{
    IStream ImageStream { get; }

    IProgressItems ProgressItems { get; }

    int TotalBlocks { get; }

    int BlockSize { get; }

    BSTR DiscId { get; }
}
