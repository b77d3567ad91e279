using System.Runtime.InteropServices;
using STATSTG = System.Runtime.InteropServices.ComTypes.STATSTG;

namespace Windows.Win32.System.Com;

/// <summary>
/// objidl.h IStream; its first two slots are ISequentialStream's Read and Write. A success code
/// such as S_FALSE from Read (end of stream) does not throw.
/// </summary>
[Guid("0000000C-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[ComImport]
internal interface IStream
{
    unsafe void Read(void* pv, uint cb, [Optional] uint* pcbRead);

    unsafe void Write(void* pv, uint cb, [Optional] uint* pcbWritten);

    unsafe void Seek(long dlibMove, SeekOrigin dwOrigin, [Optional] ulong* plibNewPosition);

    void SetSize(ulong libNewSize);

    unsafe void CopyTo(IStream pstm, ulong cb, [Optional] ulong* pcbRead, [Optional] ulong* pcbWritten);

    void Commit(uint grfCommitFlags);

    void Revert();

    void LockRegion(ulong libOffset, ulong cb, uint dwLockType);

    void UnlockRegion(ulong libOffset, ulong cb, uint dwLockType);

    void Stat(out STATSTG pstatstg, uint grfStatFlag);

    void Clone(out IStream ppstm);
}
