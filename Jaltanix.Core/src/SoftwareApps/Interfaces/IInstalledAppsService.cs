using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.Core.Features.SoftwareApps.Interfaces
{
    /// <summary>
    /// Inventory of installed apps, cached between reads.
    /// </summary>
    public interface IInstalledAppsService
    {
        /// <summary>
        /// The inventory. Served from cache when fresh; otherwise rescanned.
        /// </summary>
        Task<InstalledAppsScan> GetInstalledAppsAsync(
            IReadOnlyList<ItemDefinition> definitions,
            StatusRules rules,
            CancellationToken cancellationToken = default);

        /// <summary>Drop the cache so the next read rescans.</summary>
        void Invalidate();

        /// <summary>Update the app.</summary>
        Task<OperationResult<bool>> UpdateAsync(InstalledApp app, CancellationToken cancellationToken = default);

        /// <summary>
        /// Find which of the given apps are currently running.
        /// </summary>
        Task<InstalledApp[]> FindOpenAppsAsync(IReadOnlyList<InstalledApp> apps, CancellationToken cancellationToken = default);

        /// <summary>
        /// Close each app's running process(es).
        /// </summary>
        Task CloseAsync(IReadOnlyList<InstalledApp> apps, CancellationToken cancellationToken = default);
    }
}
