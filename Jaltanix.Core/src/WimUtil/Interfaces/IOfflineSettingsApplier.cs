/*
 * The contract for writing a SelectionSet's settings into an image mounted at a directory,
 * returning how many were applied and which failed.
 */
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Core.Features.WimUtil.Models;

namespace Jaltanix.Core.Features.WimUtil.Interfaces;

public interface IOfflineSettingsApplier
{
    Task<OfflineStepOutcome> ApplyAsync(string mountDir, SelectionSet set,
        IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken);
}
