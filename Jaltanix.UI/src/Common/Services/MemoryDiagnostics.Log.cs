using System.Diagnostics;
using System.Globalization;

namespace Jaltanix.UI.Features.Common.Services;

public sealed partial class MemoryDiagnostics
{
    /// <summary>
    /// One snapshot line: managed, committed and process memory, the CPU share of one core since
    /// the previous line, the tracked instances still alive, the most numerous visual types, and
    /// the native split. Nothing is measured while diagnostics are off.
    /// </summary>
    private void Log(string eventName, int top)
    {
        if (!_launch.Diagnostics)
            return;

        using var process = Process.GetCurrentProcess();
        var committed = GC.GetGCMemoryInfo().TotalCommittedBytes;
        var uptime = DateTime.Now - process.StartTime;
        var cpu = process.TotalProcessorTime;
        var elapsed = uptime - _uptimeAtLastLine;
        var cpuShare = elapsed > TimeSpan.Zero ? (cpu - _cpuAtLastLine) / elapsed : 0;
        _cpuAtLastLine = cpu;
        _uptimeAtLastLine = uptime;

        // Null off the UI thread or before the window has content.
        var visuals = VisualTypeCounts();
        _logService.LogInformation(string.Create(CultureInfo.InvariantCulture,
            $"[diag] {eventName}: managed={GC.GetTotalMemory(false) / MegaByte:F0}MB gc={committed / MegaByte:F0}MB " +
            $"ws={process.WorkingSet64 / MegaByte:F0}MB private={process.PrivateMemorySize64 / MegaByte:F0}MB cpu={cpuShare:P0} | " +
            $"live: {LiveInstanceTracker.Shared.Describe()} | " +
            $"visuals: {(visuals is null ? "n/a" : FormatCounts(visuals, top))} | {_native.Describe(committed)}"));
    }
}
