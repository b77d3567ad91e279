using System.ComponentModel;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Interfaces;

namespace Jaltanix.Infrastructure.Features.SoftwareApps.Services.WinGet;

/// <summary>
/// winget comes with App Installer, which Windows registers for a user only some time after their
/// first sign-in; registering it by its family name makes winget usable at once.
/// </summary>
internal sealed class WinGetBootstrapper(IProcessExecutor processes, ILogService log) : IWinGetBootstrapper
{
    private const string AppInstallerFamily = "Microsoft.DesktopAppInstaller_8wekyb3d8bbwe";

    /// <summary>What the last check found; false before any.</summary>
    public bool IsSystemWinGetAvailable { get; private set; }

    public async Task<bool> EnsureWinGetReadyAsync(CancellationToken cancellationToken = default)
    {
        if (IsSystemWinGetAvailable || await RunsAsync(cancellationToken).ConfigureAwait(false))
            return IsSystemWinGetAvailable = true;

        log.LogInformation("winget is not usable yet; registering App Installer");
        await processes.ExecuteAsync("powershell",
            $"-NoProfile -NonInteractive -Command \"Add-AppxPackage -RegisterByFamilyName -MainPackage {AppInstallerFamily}\"",
            cancellationToken).ConfigureAwait(false);
        return IsSystemWinGetAvailable = await RunsAsync(cancellationToken).ConfigureAwait(false);
    }

    private async Task<bool> RunsAsync(CancellationToken cancellationToken)
    {
        try
        {
            return (await processes.ExecuteAsync("winget", "--version", cancellationToken).ConfigureAwait(false)).ExitCode == 0;
        }
        catch (Win32Exception)
        {
            return false;
        }
    }
}
