namespace Jaltanix.Core.Features.WimUtil.Models;

public enum StagingOutcome
{
    /// <summary>Copied onto the install media.</summary>
    OnMedia,
    Failed,
}
