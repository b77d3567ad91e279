#pragma warning disable CS0649 // Interop structs: native code or other assemblies fill the fields.
namespace Windows.Win32.System.Memory;

/// <summary>
/// winnt.h MEMORY_BASIC_INFORMATION. The 64-bit header adds a WORD PartitionId after
/// AllocationProtect; it lies in the padding before RegionSize, so leaving it out keeps one
/// layout right for both 32- and 64-bit processes.
/// </summary>
internal unsafe partial struct MEMORY_BASIC_INFORMATION
{
    internal void* BaseAddress;
    internal void* AllocationBase;
    internal uint AllocationProtect;
    internal nuint RegionSize;
    internal VIRTUAL_ALLOCATION_TYPE State;
    internal uint Protect;
    internal PAGE_TYPE Type;
}

[Flags]
internal enum VIRTUAL_ALLOCATION_TYPE : uint
{
    MEM_COMMIT = 0x00001000,
    MEM_RESERVE = 0x00002000,
    MEM_FREE = 0x00010000,
}

internal enum PAGE_TYPE : uint
{
    MEM_PRIVATE = 0x00020000,
    MEM_MAPPED = 0x00040000,
    MEM_IMAGE = 0x01000000,
}

/// <summary>HeapSummary's output; cb must be set to the struct size before the call.</summary>
internal partial struct HEAP_SUMMARY
{
    internal uint cb;
    internal nuint cbAllocated;
    internal nuint cbCommitted;
    internal nuint cbReserved;
    internal nuint cbMaxReserve;
}
