using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.WimUtil.Models;
using Jaltanix.Infrastructure.Features.Common.Utilities;

namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

internal sealed partial class OfflineServicingService
{
    // Runs the planned phases: prepare the image, mount it, build in the update and drivers,
    // remove apps, apply settings, clean up, enable .NET 3.5, commit, export. A failed mount or
    // commit throws the mount away and leaves what was staged for setup.
    private async Task<OfflineServicingResult> BuildAsync(OfflineBuildRequest request, StagedWork work, PhaseTracker phases, IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken)
    {
        var workingDirectory = request.WorkingDirectory;
        if (!NeedsMount(request, work))
        {
            return new OfflineServicingResult(ServicedItemOutcome.None, ServicedItemOutcome.None);
        }

        if (phases.StateOf(ServicingPhase.ConvertingImage) is not null
            && !await PrepareImageAsync(request, phases, progress, cancellationToken).ConfigureAwait(false))
        {
            return await FallBackToSetupAsync(workingDirectory, work.HasDrivers, work.HasUpdate, phases).ConfigureAwait(false);
        }

        var mountDir = MountDirFor(workingDirectory, files);
        phases.Set(ServicingPhase.Mounting, ServicingPhaseState.Running);
        Report(progress, "WIMUtil_Progress_Mounting");
        files.CreateDirectory(mountDir);
        var image = files.CombinePath(workingDirectory, "sources", "install.wim");
        // PrepareImageAsync left a single edition, so index 1 is the one to service.
        if (await RunDismAsync($"/Mount-Image /ImageFile:\"{image}\" /Index:1 /MountDir:\"{mountDir}\"", progress, cancellationToken).ConfigureAwait(false) != 0)
        {
            phases.Set(ServicingPhase.Mounting, ServicingPhaseState.Failed);
            return await DiscardAsync(workingDirectory, mountDir, work.HasDrivers, work.HasUpdate, phases).ConfigureAwait(false);
        }
        phases.Set(ServicingPhase.Mounting, ServicingPhaseState.Done);

        var drivers = work.HasDrivers ? ServicedItemOutcome.InstallAtSetup : ServicedItemOutcome.None;
        var update = work.HasUpdate ? ServicedItemOutcome.InstallAtSetup : ServicedItemOutcome.None;
        try
        {
            if (work.HasUpdate)
            {
                // Only the target is passed; DISM finds its checkpoints beside it.
                update = await AddAsync(phases, ServicingPhase.Updating, "WIMUtil_Progress_AddingUpdate",
                    $"/Image:\"{mountDir}\" /Add-Package /PackagePath:\"{work.Target}\"", progress, cancellationToken).ConfigureAwait(false);
            }

            if (work.HasDrivers)
            {
                drivers = await AddAsync(phases, ServicingPhase.InjectingDrivers, "WIMUtil_Progress_AddingDrivers",
                    $"/Image:\"{mountDir}\" /Add-Driver /Driver:\"{DriverStaging.FolderOf(files, workingDirectory)}\" /Recurse", progress, cancellationToken).ConfigureAwait(false);
            }

            if (HasApps(request))
            {
                phases.Set(ServicingPhase.RemovingApps, ServicingPhaseState.Running);
                Report(progress, "WIMUtil_Progress_RemovingApps");
                var (removed, _) = await RunStepAsync("Removing apps from the image",
                    () => appRemover.RemoveAsync(mountDir, request.Selections!, progress, cancellationToken)).ConfigureAwait(false);
                phases.Set(ServicingPhase.RemovingApps, removed ? ServicingPhaseState.Done : ServicingPhaseState.Failed);
            }

            if (HasSettings(request))
            {
                phases.Set(ServicingPhase.ApplyingSettings, ServicingPhaseState.Running);
                Report(progress, "WIMUtil_Progress_ApplyingSettings");
                var (applied, _) = await RunStepAsync("Applying settings to the image",
                    () => settingsApplier.ApplyAsync(mountDir, request.Selections!, progress, cancellationToken)).ConfigureAwait(false);
                phases.Set(ServicingPhase.ApplyingSettings, applied ? ServicingPhaseState.Done : ServicingPhaseState.Failed);
            }

            await CleanUpAsync(request, mountDir, phases, progress, cancellationToken).ConfigureAwait(false);
            if (request.EnableDotNet35)
            {
                await EnableDotNetAsync(request, mountDir, phases, progress, cancellationToken).ConfigureAwait(false);
            }

            phases.Set(ServicingPhase.Committing, ServicingPhaseState.Running);
            Report(progress, "WIMUtil_Progress_Committing");
            if (await RunDismAsync($"/Unmount-Image /MountDir:\"{mountDir}\" /Commit", progress, cancellationToken).ConfigureAwait(false) != 0)
            {
                phases.Set(ServicingPhase.Committing, ServicingPhaseState.Failed);
                return await DiscardAsync(workingDirectory, mountDir, work.HasDrivers, work.HasUpdate, phases).ConfigureAwait(false);
            }
            phases.Set(ServicingPhase.Committing, ServicingPhaseState.Done);
            DeleteIfEmpty(mountDir);
        }
        catch (Exception ex)
        {
            // A cancelled or broken pass leaves the image as it was; cancellation still reaches
            // the caller once the mount is gone.
            log.LogError($"Servicing the image failed: {ex.Message}", ex);
            var fallback = await DiscardAsync(workingDirectory, mountDir, work.HasDrivers, work.HasUpdate, phases).ConfigureAwait(false);
            if (ex is OperationCanceledException)
            {
                throw;
            }
            return fallback;
        }

        await ExportImageAsync(workingDirectory, request.OutputFormat, phases, progress, cancellationToken).ConfigureAwait(false);
        var result = new OfflineServicingResult(drivers, update);
        await TidyAsync(workingDirectory, result.Drivers, result.Update).ConfigureAwait(false);
        return result;
    }

    // Adds staged packages or drivers with one DISM run; what does not go in is left for setup.
    private async Task<ServicedItemOutcome> AddAsync(PhaseTracker phases, ServicingPhase phase, string statusKey, string arguments, IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken)
    {
        phases.Set(phase, ServicingPhaseState.Running);
        Report(progress, statusKey);
        // 3010 means added, with a restart pending.
        var added = InstallerExitCode.IsSuccess(await RunDismAsync(arguments, progress, cancellationToken).ConfigureAwait(false));
        phases.Set(phase, added ? ServicingPhaseState.Done : ServicingPhaseState.Failed);
        return added ? ServicedItemOutcome.Integrated : ServicedItemOutcome.InstallAtSetup;
    }
}
