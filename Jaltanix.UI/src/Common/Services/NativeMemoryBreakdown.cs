/*
 * Builds one diagnostic line of native memory facts about the current process. The line has three
 * parts. The first comes from walking the whole virtual address space with VirtualQuery and
 * summing committed regions by type, then adding per-heap summaries. The second is DXGI video
 * memory usage for each adapter. The third lists module names not reported by an earlier call on
 * the same instance. Only the module part keeps state between calls, in _seenModules.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Dxgi;
using Windows.Win32.System.Memory;

namespace Jaltanix.UI.Features.Common.Services;

/// <summary>
/// Splits committed memory into private bytes, native heaps, the GC's share, mapped views and
/// images, and adds per-adapter video memory usage and newly loaded modules.
/// </summary>
internal sealed unsafe class NativeMemoryBreakdown
{
    private const double MegaByte = 1024.0 * 1024.0;
    private const int TopHeaps = 3;

    /// <summary>
    /// Lives as long as the instance and ignores case. The first Describe lists every loaded
    /// module; later calls list only modules that appeared since.
    /// </summary>
    private readonly HashSet<string> _seenModules = new(StringComparer.OrdinalIgnoreCase);

    /// <param name="gcCommittedBytes">
    /// The GC's committed bytes, subtracted from private bytes to estimate the rest.
    /// </param>
    public string Describe(long gcCommittedBytes) =>
        $"{Regions(gcCommittedBytes)} | {VideoMemory()} | new dlls: {NewModules()}";

    private static string Regions(long gcCommittedBytes)
    {
        long privateBytes = 0, mapped = 0, image = 0;
        // The walk starts at address zero and moves from one region to the next.
        byte* address = null;
        MEMORY_BASIC_INFORMATION region;
        // VirtualQuery returns 0 once the address is past the last region, which ends the loop.
        while (PInvoke.VirtualQuery(address, &region,
            (nuint)sizeof(MEMORY_BASIC_INFORMATION)) != 0)
        {
            // Reserved and free regions are skipped; only committed bytes are counted.
            if (region.State == VIRTUAL_ALLOCATION_TYPE.MEM_COMMIT)
            {
                long size = (long)region.RegionSize;
                if (region.Type == PAGE_TYPE.MEM_PRIVATE) privateBytes += size;
                else if (region.Type == PAGE_TYPE.MEM_MAPPED) mapped += size;
                else if (region.Type == PAGE_TYPE.MEM_IMAGE) image += size;
            }
            // The next query starts right after this region.
            address = (byte*)region.BaseAddress + region.RegionSize;
        }

        var heaps = HeapSummaries();
        long heapCommitted = heaps.Sum(h => h.Committed);
        // largestInUse is the allocated byte count of the heap with the most committed bytes.
        var (largest, largestInUse) = heaps.MaxBy(h => h.Committed);
        // Up to three of the largest committed sizes joined by '/', for example "40/12/3".
        string top = string.Join('/', heaps
            .Select(h => h.Committed).OrderDescending().Take(TopHeaps)
            .Select(b => Mb(b)));

        // other estimates the private memory that belongs neither to the native heaps nor to the
        // GC. For example, private 500 MB minus heaps 120 MB minus gc 200 MB gives other=180MB.
        return "split: " +
            $"private={Mb(privateBytes)}MB heaps={Mb(heapCommitted)}MB in {heaps.Count} " +
            $"(largest {top}, in use {Mb(largestInUse)}) gc={Mb(gcCommittedBytes)}MB " +
            $"other={Mb(privateBytes - heapCommitted - gcCommittedBytes)}MB " +
            $"mapped={Mb(mapped)}MB image={Mb(image)}MB";
    }

    private static List<(long Committed, long Allocated)> HeapSummaries()
    {
        // A call with a zero-length buffer returns only the number of heaps, which sizes the
        // array.
        int count = (int)PInvoke.GetProcessHeaps(0u, null);
        var heaps = new HANDLE[count];
        uint returned;
        fixed (HANDLE* p = heaps)
            returned = Math.Min(PInvoke.GetProcessHeaps((uint)heaps.Length, p), (uint)heaps.Length);

        var summaries = new List<(long Committed, long Allocated)>((int)returned);
        for (int i = 0; i < returned; i++)
        {
            var summary = new HEAP_SUMMARY { cb = (uint)sizeof(HEAP_SUMMARY) };
            // Heaps whose summary fails are left out of every total.
            if (PInvoke.HeapSummary(heaps[i], 0u, &summary))
                summaries.Add(((long)summary.cbCommitted, (long)summary.cbAllocated));
        }
        return summaries;
    }

    /// <summary>
    /// Every adapter's local (dedicated) and non-local (shared system memory) usage.
    /// </summary>
    private static string VideoMemory()
    {
        try
        {
            var factoryGuid = typeof(IDXGIFactory1).GUID;
            // A failing HRESULT throws here and ends up in the COMException handler below.
            PInvoke.CreateDXGIFactory1(in factoryGuid, out var factoryObject).ThrowOnFailure();
            var factory = (IDXGIFactory1)factoryObject;

            var adapters = new List<string>();
            // The loop has no bound of its own; it stops when TryGetAdapter returns null.
            for (uint adapterIndex = 0; ; adapterIndex++)
            {
                IDXGIAdapter1? adapter = TryGetAdapter(factory, adapterIndex);
                if (adapter is null)
                    break;
                // Adapters without IDXGIAdapter3 cannot report usage and are skipped without a
                // line.
                if (adapter is not IDXGIAdapter3 adapter3)
                    continue;

                var description = adapter.GetDesc1();
                // Node index 0 is queried for both the local and the non-local segment group.
                adapter3.QueryVideoMemoryInfo(0, DXGI_MEMORY_SEGMENT_GROUP.DXGI_MEMORY_SEGMENT_GROUP_LOCAL, out var local);
                adapter3.QueryVideoMemoryInfo(0, DXGI_MEMORY_SEGMENT_GROUP.DXGI_MEMORY_SEGMENT_GROUP_NON_LOCAL, out var shared);

                adapters.Add(
                    $"{description.Description.ToString().Trim()} " +
                    $"local={Mb((long)local.CurrentUsage)}MB shared={Mb((long)shared.CurrentUsage)}MB");
            }

            return "gpu: " + string.Join("; ", adapters);
        }
        catch (COMException ex)
        {
            // A COMException from any adapter drops the whole list and reports the HRESULT as
            // eight hex digits.
            return $"gpu: n/a (0x{ex.HResult:X8})";
        }
    }

    /// <summary>Returns null when enumeration fails, such as past the last adapter.</summary>
    private static IDXGIAdapter1? TryGetAdapter(IDXGIFactory1 factory, uint index)
    {
        try
        {
            // Asking for an index past the last adapter fails, which surfaces as a COMException.
            factory.EnumAdapters1(index, out var adapter);
            return adapter;
        }
        catch (COMException)
        {
            return null;
        }
    }

    private string NewModules()
    {
        using var process = Process.GetCurrentProcess();
        var fresh = new List<string>();
        foreach (ProcessModule module in process.Modules)
        {
            // Each ProcessModule is disposed once its name has been read.
            using (module)
            {
                // Add returns false for names already recorded, so each module is reported at most
                // once.
                if (_seenModules.Add(module.ModuleName))
                    fresh.Add(module.ModuleName);
            }
        }
        return fresh.Count == 0 ? "none" : string.Join(' ', fresh);
    }

    /// <summary>
    /// Rounds to whole mebibytes using the invariant culture. For example, 1,900,000 bytes is about
    /// 1.81 and prints as "2".
    /// </summary>
    private static string Mb(long bytes) => (bytes / MegaByte).ToString("F0", CultureInfo.InvariantCulture);
}
