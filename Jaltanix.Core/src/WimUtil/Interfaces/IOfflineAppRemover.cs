/*
 * The contract for taking the apps that a SelectionSet picks out of an image mounted at a
 * directory, with progress reported and the failed removals returned.
 */
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Core.Features.WimUtil.Models;

namespace Jaltanix.Core.Features.WimUtil.Interfaces;

/// <summary>Removes the chosen apps from a mounted image.</summary>
public interface IOfflineAppRemover
{
    Task<OfflineStepOutcome> RemoveAsync(string mountDir, SelectionSet set,
        IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken);
}
