using System.Runtime.InteropServices;

namespace Windows.Win32.System.Ole;

/// <summary>
/// oaidl.h IEnumVARIANT. rgVar points at celt VARIANTs (16 bytes each on 32-bit, 24 on 64-bit)
/// that the caller clears; Next returns S_FALSE, not an error, when fewer were left.
/// </summary>
[Guid("00020404-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[ComImport]
internal interface IEnumVARIANT
{
    unsafe void Next(uint celt, void* rgVar, uint* pCeltFetched);

    void Skip(uint celt);

    void Reset();

    void Clone(out IEnumVARIANT ppEnum);
}
