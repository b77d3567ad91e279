/*
 * Picks one uninstall route per item and returns an OperationResult whose failure message names
 * the tool or item. The staged-app installer is asked first. Otherwise Chocolatey or winget runs
 * as a child process through the process executor, and winget's output goes through a
 * WinGetOutputStream tied to the task progress service.
 */
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Enums;
using Jaltanix.Core.Features.SoftwareApps.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.Infrastructure.Features.SoftwareApps.Services.WinGet.Utilities;

namespace Jaltanix.Infrastructure.Features.SoftwareApps.Services;

/// <summary>
/// Uninstalls a desktop app: a portable staged from the install media is taken apart here, an app
/// Chocolatey installed goes through Chocolatey, any other through winget by its package id or,
/// failing one, by the Uninstall key winget knows it under.
/// </summary>
internal sealed class ExternalAppUninstallService(
    IProcessExecutor processes,
    IStagedAppInstaller stagedApps,
    ITaskProgressService taskProgress,
    ILocalizationService localization,
    ILogService log) : IExternalAppUninstallService
{
    public async Task<OperationResult<bool>> UninstallAsync(ItemDefinition item, IProgress<TaskProgressDetail>? progress = null, CancellationToken cancellationToken = default)
    {
        progress?.Report(new TaskProgressDetail { StatusText = localization.GetString("Progress_Uninstalling", item.Name), IsActive = true, IsIndeterminate = true });
        // A non-null result means the item was a staged portable, whether or not removing it
        // worked; null falls through to the package managers.
        if (await stagedApps.UninstallPortableAsync(item, cancellationToken).ConfigureAwait(false) is { } portable)
            return portable;

        // Chocolatey is used when detection found the app there or no winget id exists; an item
        // with both ids detected elsewhere goes to winget.
        if (item.ChocoPackageId is { } choco && (item.DetectedVia == DetectionSource.Chocolatey || item.WinGetPackageId is null))
        {
            var run = await processes.ExecuteAsync("choco", $"uninstall {choco} -y -r", cancellationToken).ConfigureAwait(false);
            return run.ExitCode == 0 ? OperationResult<bool>.Succeeded(true) : OperationResult<bool>.Failed($"choco exited with {run.ExitCode}");
        }

        // The first winget id, else the Store id, is matched exactly; only with neither does the
        // registry key name serve as the product code.
        var target = (item.WinGetPackageId?.FirstOrDefault() ?? item.MsStoreId) is { } id ? $"--id \"{id}\" --exact"
            : item.RegistrySubKeyName is { } key ? $"--product-code \"{key}\""
            : null;
        if (target is null)
            return OperationResult<bool>.Failed($"{item.Name} names nothing to uninstall");

        var stream = new WinGetOutputStream(WinGetOperation.Uninstall, item.Name, taskProgress, localization, log);
        var result = await WinGetCliRunner.RunAsync(processes, stream,
            $"uninstall {target} --silent --accept-source-agreements --disable-interactivity", cancellationToken).ConfigureAwait(false);
        // X8 prints a negative exit code in 32-bit two's-complement hex, so -1 shows as
        // 0xFFFFFFFF.
        return result.ExitCode == 0
            ? OperationResult<bool>.Succeeded(true)
            : OperationResult<bool>.Failed($"winget could not uninstall {item.Name} (0x{result.ExitCode:X8})");
    }
}
