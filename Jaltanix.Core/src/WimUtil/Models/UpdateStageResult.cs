/*
 * How staging an update ended: staged, or which check failed.
 */
namespace Jaltanix.Core.Features.WimUtil.Models;

public enum UpdateStageResult
{
    Staged,
    DownloadFailed,
    HashMismatch,
    SignatureFailed
}
