using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.System.Memory;

namespace Jaltanix.UI.Features.Common.Utilities;

/// <summary>Hands memory the process no longer uses back to Windows.</summary>
internal static unsafe class NativeHeaps
{
    /// <summary>
    /// For a process that is only waiting: a collection that decommits what it frees, then every
    /// native heap coalesced and its free pages decommitted.
    /// </summary>
    public static void ReleaseAllWhileIdle()
    {
        GC.Collect(GC.MaxGeneration, GCCollectionMode.Aggressive, blocking: true, compacting: true);

        // The count can change between the two calls, so only what fits is compacted.
        var heaps = new HANDLE[PInvoke.GetProcessHeaps(0u, null)];
        uint count;
        fixed (HANDLE* p = heaps)
            count = Math.Min(PInvoke.GetProcessHeaps((uint)heaps.Length, p), (uint)heaps.Length);
        for (var i = 0; i < count; i++)
            PInvoke.HeapCompact(heaps[i], HEAP_FLAGS.HEAP_NONE);
    }
}
