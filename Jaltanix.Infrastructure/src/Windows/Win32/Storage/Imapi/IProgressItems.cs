/*
 * Declares the dual COM collection of progress items. An item can be reached by index, by a block
 * number inside it, by its description, or through either of the two enumerators.
 */
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.System.Ole;

namespace Windows.Win32.Storage.Imapi;

[Guid("2C941FD7-975B-59BE-A960-9A2A262853A5")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
[ComImport]
internal interface IProgressItems
{
    IEnumVARIANT _NewEnum { get; }

    IProgressItem get_Item(int Index);

    int Count { get; }

    IProgressItem ProgressItemFromBlock(uint block);

    IProgressItem ProgressItemFromDescription(BSTR description);

    IEnumProgressItems EnumProgressItems { get; }
}
