using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.Core.Features.SoftwareApps.Interfaces
{
    /// <summary>
    /// Uninstalls a non-store desktop app.
    /// </summary>
    public interface IExternalAppUninstallService
    {
        /// <summary>
        /// Run the app's uninstall. Returns true on success.
        /// </summary>
        Task<OperationResult<bool>> UninstallAsync(ItemDefinition item, IProgress<TaskProgressDetail>? progress = null, CancellationToken cancellationToken = default);
    }
}
