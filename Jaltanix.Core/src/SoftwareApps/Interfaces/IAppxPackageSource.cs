/*
 * Declares two cancellable reads: installed package names as a set, and store packages as a
 * read-only list.
 */
using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.Core.Features.SoftwareApps.Interfaces
{
    public interface IAppxPackageSource
    {
        Task<HashSet<string>> GetInstalledPackageNamesAsync(CancellationToken cancellationToken = default);
        Task<IReadOnlyList<StorePackage>> GetStorePackagesAsync(CancellationToken cancellationToken = default);
    }
}
