/*
 * The contract for servicing a working directory's install image: check that mounting is possible,
 * ask which phases a request will run, then run it.
 */
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.WimUtil.Models;

namespace Jaltanix.Core.Features.WimUtil.Interfaces;

public interface IOfflineServicingService
{
    /// <summary>Whether the image can be mounted beside this working directory.</summary>
    bool CanMountFor(string workingDirectory);

    IReadOnlyList<ServicingPhase> PhasesFor(OfflineBuildRequest request);

    /// <summary>
    /// Phase state changes arrive on their own progress channel, apart from the percent progress,
    /// and come back again in the result.
    /// </summary>
    Task<OfflineServicingResult> ServiceAsync(OfflineBuildRequest request, IProgress<TaskProgressDetail>? progress,
        IProgress<ServicingPhaseUpdate>? phaseUpdates, CancellationToken cancellationToken);
}
