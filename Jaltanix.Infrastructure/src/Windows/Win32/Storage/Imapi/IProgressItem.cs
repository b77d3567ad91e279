/*
 * Declares the dual COM interface for one described span of image blocks, running from FirstBlock
 * to LastBlock, with its BlockCount.
 */
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32.Storage.Imapi;

[Guid("2C941FD5-975B-59BE-A960-9A2A262853A5")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
[ComImport]
internal interface IProgressItem
{
    BSTR Description { get; }

    uint FirstBlock { get; }

    uint LastBlock { get; }

    uint BlockCount { get; }
}
