/*
 * Routes one app to an installer by the fields its definition fills: a capability or
 * optional-feature name goes to Windows servicing, otherwise a winget, Store or Chocolatey package
 * id goes to a command-line run. InstallAppAsync picks the route and, on success, drops the app
 * from the kept-removed list; InstallOnNewPcAsync tries a staged installer first and leaves that
 * list alone. EnableServicingBatchAsync also serves whole batches, gathering every name into at
 * most two statements run in one servicing session. Failures come back as a failed OperationResult
 * with a message, not as exceptions from this class.
 */
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.Infrastructure.Features.SoftwareApps.Services.WinGet.Utilities;

namespace Jaltanix.Infrastructure.Features.SoftwareApps.Services;

/// <summary>
/// Installs an app from the source its row names: winget (or the Store through winget) with the
/// app's install options, Chocolatey, or Windows' own servicing for a capability or feature.
/// </summary>
internal sealed class AppInstallationService(
    IProcessExecutor processes,
    IWinGetBootstrapper winGet,
    IInstallOptionsService installOptions,
    IStagedAppInstaller stagedApps,
    IBackgroundTaskService backgroundTasks,
    IServicingSession servicing,
    IOptionalFeatureService optionalFeatures,
    ILegacyCapabilityService capabilities,
    ITaskProgressService taskProgress,
    ILocalizationService localization,
    ILogService log) : IAppInstallationService
{
    public async Task<OperationResult<bool>> InstallAppAsync(ItemDefinition app, IProgress<TaskProgressDetail>? progress = null, bool shouldRemoveFromBloatScript = true)
    {
        progress?.Report(new TaskProgressDetail { StatusText = localization.GetString("Progress_Installing", app.Name), IsActive = true, IsIndeterminate = true });
        // Either name sends the app through the batch path as a one-item list, so single and batch
        // installs build the same servicing statements.
        var result = app.CapabilityName is not null || app.OptionalFeatureName is not null
            ? await EnableServicingBatchAsync([app], progress).ConfigureAwait(false)
            : await InstallPackageAsync(app).ConfigureAwait(false);
        // An app installed on purpose is no longer one to keep removed.
        if (result.Success && shouldRemoveFromBloatScript)
            backgroundTasks.RemoveKeptApp(app.Id);
        return result;
    }

    /// <summary>An installer staged on the install media for this app goes first; winget otherwise.</summary>
    public async Task<OperationResult<bool>> InstallOnNewPcAsync(ItemDefinition app, IProgress<TaskProgressDetail>? progress = null)
    {
        // A staged installer reports only a bool, so its failure message names the app but carries
        // no exit code.
        if (stagedApps.Find(app) is { } staged)
            return await stagedApps.InstallAsync(staged, progress).ConfigureAwait(false)
                ? OperationResult<bool>.Succeeded(true)
                : OperationResult<bool>.Failed($"The staged installer of {app.Name} failed");
        return await InstallAppAsync(app, progress, shouldRemoveFromBloatScript: false).ConfigureAwait(false);
    }

    public async Task<OperationResult<bool>> EnableServicingBatchAsync(IReadOnlyList<ItemDefinition> apps, IProgress<TaskProgressDetail>? progress = null)
    {
        // An app that fills both names lands in both lists; apps with neither add nothing, since
        // OfType<string> drops their nulls.
        List<string> features = [.. apps.Select(app => app.OptionalFeatureName).OfType<string>()];
        List<string> capabilityNames = [.. apps.Select(app => app.CapabilityName).OfType<string>()];
        List<string> statements = [];
        if (features.Count > 0)
            statements.Add(optionalFeatures.BuildEnableStatement(features));
        if (capabilityNames.Count > 0)
            statements.Add(capabilities.BuildEnableStatement(capabilityNames));

        var label = localization.GetString("Progress_Installing", string.Join(", ", apps.Select(app => app.Name)));
        // With no statements, as when no app names a feature or capability, the batch counts as
        // succeeded and the short-circuit never starts a servicing session.
        return statements.Count == 0 || await servicing.RunAsync(statements, label, progress).ConfigureAwait(false)
            ? OperationResult<bool>.Succeeded(true)
            : OperationResult<bool>.Failed($"Windows could not add {string.Join(", ", apps.Select(app => app.Name))}");
    }

    private async Task<OperationResult<bool>> InstallPackageAsync(ItemDefinition app)
    {
        // Chocolatey is used only when the app has neither a first winget id nor a Store id;
        // otherwise a winget id wins over a Store id, and an app with none of the three fails at
        // the null-id check below.
        if (app.WinGetPackageId?.FirstOrDefault() is null && app.MsStoreId is null && app.ChocoPackageId is { } choco)
        {
            var run = await processes.ExecuteAsync("choco", $"install {choco} -y -r", CancellationToken.None).ConfigureAwait(false);
            return run.ExitCode == 0 ? OperationResult<bool>.Succeeded(true) : OperationResult<bool>.Failed($"choco exited with {run.ExitCode}");
        }

        var (id, source) = app.WinGetPackageId?.FirstOrDefault() is { } winGetId ? (winGetId, "winget")
            : app.MsStoreId is { } storeId ? (storeId, "msstore")
            : (null, null);
        if (id is null)
            return OperationResult<bool>.Failed($"{app.Name} names no package to install");
        // winget is readied only once an id is known, so an app with nothing to install never
        // triggers the bootstrap.
        if (!await winGet.EnsureWinGetReadyAsync().ConfigureAwait(false))
            return OperationResult<bool>.Failed("winget is not available");

        var stream = new WinGetOutputStream(WinGetOperation.Install, app.Name, taskProgress, localization, log);
        var result = await WinGetCliRunner.RunAsync(processes, stream, InstallArguments(id, source!, installOptions.EffectiveFor(app.Id))).ConfigureAwait(false);
        // Success depends on both the exit code and what the output stream saw; the failure text
        // prints the exit code as eight hex digits, so exit code 1 reads 0x00000001.
        return WinGetCliRunner.Succeeded(result, stream)
            ? OperationResult<bool>.Succeeded(true)
            : OperationResult<bool>.Failed($"winget could not install {app.Name} (0x{result.ExitCode:X8})");
    }

    /// <summary>Options left at Default add nothing, so the installer's own choice stands.</summary>
    private static string InstallArguments(string id, string source, InstallOptions options) =>
        $"install --id \"{id}\" --exact --source {source} --accept-package-agreements --accept-source-agreements --disable-interactivity"
        + (options.Interactive ? " --interactive" : " --silent")
        + options.Scope switch { InstallScope.User => " --scope user", InstallScope.Machine => " --scope machine", _ => "" }
        + options.Architecture switch
        {
            InstallArchitecture.X64 => " --architecture x64",
            InstallArchitecture.X86 => " --architecture x86",
            InstallArchitecture.Arm64 => " --architecture arm64",
            _ => "",
        };
}
