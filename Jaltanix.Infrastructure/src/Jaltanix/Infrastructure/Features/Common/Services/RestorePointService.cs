using Windows.Win32;
using Windows.Win32.System.Restore;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>
/// Creates restore points through System Restore's SRSetRestorePointW: the begin-change call makes
/// the point, and the matching end-change call tells System Restore the change is over.
/// </summary>
internal sealed class RestorePointService : IRestorePointService
{
    public Task<uint> CreateAsync(string description) => Task.Run(() =>
    {
        var begin = new RESTOREPOINTINFOW
        {
            dwEventType = RESTOREPOINTINFO_EVENT_TYPE.BEGIN_SYSTEM_CHANGE,
            dwRestorePtType = RESTOREPOINTINFO_TYPE.MODIFY_SETTINGS,
        };
        // The description field holds MAX_DESC_W characters with the closing null.
        description.AsSpan(0, Math.Min(description.Length, (int)PInvoke.MAX_DESC_W - 1)).CopyTo(begin.szDescription);
        if (!PInvoke.SRSetRestorePoint(in begin, out var status))
            return (uint)status.nStatus;

        var end = new RESTOREPOINTINFOW
        {
            dwEventType = RESTOREPOINTINFO_EVENT_TYPE.END_SYSTEM_CHANGE,
            llSequenceNumber = status.llSequenceNumber,
        };
        PInvoke.SRSetRestorePoint(in end, out _);
        return 0u;
    });
}
