using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.Core.Features.SoftwareApps.Interfaces
{
    /// <summary>
    /// Find locates one item's installer, and FindAll lists every installer in a folder. Either
    /// result goes to InstallAsync, which waits for completion. Portable apps are removed through
    /// UninstallPortableAsync rather than through an installer.
    /// </summary>
    public interface IStagedAppInstaller
    {
        /// <summary>
        /// Locates the runnable installer for a staged install item; null when none is staged.
        /// </summary>
        StagedInstaller? Find(ItemDefinition app);

        /// <summary>
        /// Every installer in the staged folder. Empty when the folder holds none.
        /// </summary>
        IReadOnlyList<StagedInstaller> FindAll(string folder);

        /// <summary>
        /// Runs the installer and waits for it to finish.
        /// Returns false if it failed.
        /// </summary>
        Task<bool> InstallAsync(StagedInstaller installer, IProgress<TaskProgressDetail>? progress = null, CancellationToken cancellationToken = default);

        /// <summary>
        /// Uninstalls a portable app; null when the app is no staged portable.
        /// </summary>
        Task<OperationResult<bool>?> UninstallPortableAsync(ItemDefinition app, CancellationToken cancellationToken = default);
    }
}
