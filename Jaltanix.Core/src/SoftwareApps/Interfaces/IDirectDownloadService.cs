using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.Core.Features.SoftwareApps.Interfaces
{
    /// <summary>
    /// DownloadAndInstallAsync fetches and runs in one call. DownloadAsync or DownloadFileAsync
    /// followed by InstallFileAsync splits the steps, so an installer can be fetched into a chosen
    /// folder and run later. Download methods report failure as a null path, install methods as
    /// false.
    /// </summary>
    public interface IDirectDownloadService
    {
        /// <summary>
        /// Download and install an app by its DownloadUrl. Returns true if installed.
        /// </summary>
        Task<bool> DownloadAndInstallAsync(ItemDefinition item, IProgress<TaskProgressDetail>? progress = null, CancellationToken cancellationToken = default);

        /// <summary>
        /// Download an app's installer WITHOUT running it, into a caller-chosen folder, for the given architecture.
        /// Returns the downloaded file path, or null on failure.
        /// </summary>
        Task<string?> DownloadAsync(ItemDefinition item, string architecture, string destinationFolder, IProgress<TaskProgressDetail>? progress = null, CancellationToken cancellationToken = default);

        /// <summary>
        /// Download an arbitrary installer from a URL into a caller-chosen folder. Returns the downloaded file
        /// path, or null on failure.
        /// </summary>
        Task<string?> DownloadFileAsync(string url, string destinationFolder, string displayName, IProgress<TaskProgressDetail>? progress = null, CancellationToken cancellationToken = default);

        /// <summary>
        /// Run an already-downloaded installer. Returns true on successful install.
        /// </summary>
        Task<bool> InstallFileAsync(string filePath, string displayName, IProgress<TaskProgressDetail>? progress = null, CancellationToken cancellationToken = default);
    }
}
