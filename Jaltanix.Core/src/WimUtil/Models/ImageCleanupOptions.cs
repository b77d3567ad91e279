namespace Jaltanix.Core.Features.WimUtil.Models;

/// <summary>What the cleanup after setup covers; one flag per box on the cleanup card.</summary>
public sealed record ImageCleanupOptions(
    bool ResetBase,
    bool DownloadedUpdates,
    bool ServicingLogs,
    bool TempFiles,
    bool CrashReports)
{
    public bool Any => ResetBase || DownloadedUpdates || ServicingLogs || TempFiles || CrashReports;
}
