/*
 * Declares app installs for ItemDefinition entries, reporting TaskProgressDetail through an
 * optional progress sink and returning an OperationResult<bool>.
 */
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.Core.Features.SoftwareApps.Interfaces
{
    public interface IAppInstallationService
    {
        /// <summary>
        /// Both progress and shouldRemoveFromBloatScript are optional; the flag defaults to true.
        /// </summary>
        Task<OperationResult<bool>> InstallAppAsync(ItemDefinition app, System.IProgress<TaskProgressDetail>? progress = null, bool shouldRemoveFromBloatScript = true);

        /// <summary>
        /// Single-app install for a new PC.
        /// </summary>
        Task<OperationResult<bool>> InstallOnNewPcAsync(ItemDefinition app, System.IProgress<TaskProgressDetail>? progress = null);
        /// <summary>
        /// Takes a read-only list of apps and returns a single result for the whole batch.
        /// </summary>
        Task<OperationResult<bool>> EnableServicingBatchAsync(IReadOnlyList<ItemDefinition> apps, System.IProgress<TaskProgressDetail>? progress = null);
    }
}
