using System.Runtime.InteropServices;

namespace Windows.Win32.UI.Shell;

/// <summary>shobjidl_core.h IShellItem; only passed along, so no slot is declared.</summary>
[Guid("43826D1E-E718-42EE-BC55-A1E261C37BFE")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[ComImport]
internal interface IShellItem;

/// <summary>shobjidl_core.h IShellItemArray; only passed along, so no slot is declared.</summary>
[Guid("B63EA76D-1F85-456F-A19C-48159EFA858B")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[ComImport]
internal interface IShellItemArray;
