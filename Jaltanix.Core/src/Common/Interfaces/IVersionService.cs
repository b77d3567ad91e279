using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>Jaltanix's own version and its updates.</summary>
public interface IVersionService
{
    VersionInfo GetCurrentVersion();

    /// <summary>The latest release; an empty Version when it could not be checked.</summary>
    Task<VersionInfo> CheckForUpdateAsync();

    Task DownloadAndInstallUpdateAsync(CancellationToken cancellationToken);

    /// <summary>
    /// Starts the downloaded installer; relaunch starts Jaltanix again after it. The caller then
    /// closes its window, so the installer can replace the running program.
    /// </summary>
    void LaunchInstallerAndRestart(bool relaunch);
}
