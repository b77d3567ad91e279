using System.IO;
using Jaltanix.Core.Features.Common.Exceptions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.WimUtil.Exceptions;
using Jaltanix.Core.Features.WimUtil.Interfaces;
using Jaltanix.Core.Features.WimUtil.Models;
using Jaltanix.Infrastructure.Features.Common.Utilities;

namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>
/// Services the installation image offline: it mounts the image, builds in the staged update and
/// drivers, removes apps, applies settings, cleans up, enables .NET Framework 3.5 and exports the
/// image again.
///
/// <para>A step that does not finish is logged and left for setup, where the staged drivers and
/// update are installed instead.</para>
/// </summary>
internal sealed partial class OfflineServicingService : IOfflineServicingService
{
    // The mount folder sits beside the working directory, or in the temp folder when the working
    // directory has no parent.
    internal static string MountDirFor(string workingDirectory, IFileSystemService files)
    {
        // Trimming the trailing backslash makes the parent the folder above, not the folder
        // itself. For example, "D:\Build\" becomes "D:\Build", whose parent "D:\" gives
        // "D:\JaltanixMount".
        string root = files.GetDirectoryName(workingDirectory.TrimEnd('\\'));
        return files.CombinePath(
            string.IsNullOrEmpty(root) ? files.GetTempPath() : root, "JaltanixMount");
    }

    private IDismProcessRunner dism;
    private IFileSystemService files;
    private ILocalizationService localization;
    private ILogService log;
    private IDriverInstallStepWriter driverStep;
    private IUpdateInstallStepWriter updateStep;
    private IWindowsUpdateStager updateStager;
    private IWimImageService wimImages;
    private IOfflineAppRemover appRemover;
    private IOfflineSettingsApplier settingsApplier;

    public OfflineServicingService(IDismProcessRunner dism, IFileSystemService files, ILocalizationService localization, ILogService log, IDriverInstallStepWriter driverStep, IUpdateInstallStepWriter updateStep, IWindowsUpdateStager updateStager, IWimImageService wimImages, IOfflineAppRemover appRemover, IOfflineSettingsApplier settingsApplier)
    {
        this.dism = dism;
        this.files = files;
        this.localization = localization;
        this.log = log;
        this.driverStep = driverStep;
        this.updateStep = updateStep;
        this.updateStager = updateStager;
        this.wimImages = wimImages;
        this.appRemover = appRemover;
        this.settingsApplier = settingsApplier;
    }

    public bool HasStagedItems(string workingDirectory)
    {
        return DriverStaging.IsStaged(files, workingDirectory) || UpdateStaging.IsStaged(files, workingDirectory);
    }

    public bool CanMountFor(string workingDirectory)
    {
        // The drive the image would be mounted on must be a fixed NTFS drive.
        var root = files.GetPathRoot(MountDirFor(workingDirectory, files));
        // A relative path has no root to check, so mounting is attempted and left to report any
        // problem.
        if (string.IsNullOrEmpty(root))
        {
            return true;
        }

        if (root.StartsWith(@"\\", StringComparison.Ordinal))
        {
            // A UNC share is never local, and DriveInfo rejects any path but a drive root with the
            // same "must be a drive letter" error it gives a non drive.
            return false;
        }

        try
        {
            var drive = new DriveInfo(root);
            return drive.DriveType == DriveType.Fixed
                && string.Equals(drive.DriveFormat, "NTFS", StringComparison.OrdinalIgnoreCase);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or ArgumentException)
        {
            // Try anyway, and let mounting report whatever is actually wrong.
            log.LogWarning($"Could not read the file system of {root}: {ex.Message}");
            return true;
        }
    }

    // The phases servicing would run for this request and the folder as it stands, in the order
    // they run. What the request is about to stage counts as staged.
    public IReadOnlyList<ServicingPhase> PhasesFor(OfflineBuildRequest request)
    {
        var work = Inspect(request.WorkingDirectory);
        // HasUpdate is an init property, so the with expression can override the value computed
        // from Updates.
        return PlanFor(request, work with
        {
            HasDrivers = work.HasDrivers || request.StagesDrivers,
            HasUpdate = work.HasUpdate || request.StagesUpdate,
        });
    }

    public async Task<OfflineServicingResult> ServiceAsync(OfflineBuildRequest request, IProgress<TaskProgressDetail>? progress, IProgress<ServicingPhaseUpdate>? phaseUpdates, CancellationToken cancellationToken)
    {
        var workingDirectory = request.WorkingDirectory;
        // Either the wim or the esd form is enough to start.
        if (!files.FileExists(files.CombinePath(workingDirectory, "sources", "install.wim"))
            && !files.FileExists(files.CombinePath(workingDirectory, "sources", "install.esd")))
        {
            throw new InvalidOperationException(localization.GetString("WIMUtil_Msg_ServicingNeedsWim"));
        }

        var work = Inspect(workingDirectory);
        // Only what the folder holds now counts here. PhasesFor also counts what the request is
        // about to stage.
        var phases = new PhaseTracker(PlanFor(request, work), phaseUpdates);
        var result = await BuildAsync(request, work, phases, progress, cancellationToken).ConfigureAwait(false);
        // This runs after BuildAsync whatever it returned, because it reads the final state of
        // EnablingDotNet35. That includes the Skipped state Abandon gives it when the mount is
        // discarded.
        RemoveDotNetSource(request, phases, progress);
        return result with { Phases = phases.Snapshot() };
    }

    // What the working directory already has staged.
    private StagedWork Inspect(string workingDirectory)
    {
        // Packages are read only when an update target exists, so HasUpdate stays false without
        // one.
        var target = UpdateStaging.TargetOf(files, workingDirectory);
        return new StagedWork(
            DriverStaging.IsStaged(files, workingDirectory),
            target,
            target is null ? Array.Empty<string>() : UpdateStaging.PackagesOf(files, workingDirectory));
    }

    /// <summary>
    /// A null Selections makes the comparison null &gt; 0, which is false, so no apps are counted.
    /// </summary>
    private static bool HasApps(OfflineBuildRequest request) => request.Selections?.WindowsApps.Count > 0;

    private static bool HasSettings(OfflineBuildRequest request) => request.Selections?.Settings.Count > 0;

    // Whether anything in the request or the folder calls for mounting the image.
    private static bool NeedsMount(OfflineBuildRequest request, StagedWork work)
    {
        return work.HasDrivers || work.HasUpdate || HasApps(request) || HasSettings(request) || request.EnableDotNet35 || request.Cleanup.Any;
    }

    // The phases in the order they run. A phase not planned here never gets a row.
    private List<ServicingPhase> PlanFor(OfflineBuildRequest request, StagedWork work)
    {
        var planned = new List<ServicingPhase>();
        if (NeedsMount(request, work))
        {
            // An esd, or a chosen edition, means converting to a single-edition wim.
            // PrepareImageAsync may still mark this Skipped when the wim already holds one
            // edition.
            if (request.EditionIndex != null || files.FileExists(files.CombinePath(request.WorkingDirectory, @"sources\install.esd")))
            {
                planned.Add(ServicingPhase.ConvertingImage);
            }

            planned.Add(ServicingPhase.Mounting);

            if (work.HasUpdate)
            {
                planned.Add(ServicingPhase.Updating);
            }

            if (work.HasDrivers)
            {
                planned.Add(ServicingPhase.InjectingDrivers);
            }

            if (HasApps(request))
            {
                planned.Add(ServicingPhase.RemovingApps);
            }

            if (HasSettings(request))
            {
                planned.Add(ServicingPhase.ApplyingSettings);
            }

            // Component cleanup runs on every mount, so Cleaning is planned even when no cleanup
            // option is set.
            planned.Add(ServicingPhase.Cleaning);

            if (request.EnableDotNet35)
            {
                planned.Add(ServicingPhase.EnablingDotNet35);
            }

            planned.Add(ServicingPhase.Committing);

            planned.Add(ServicingPhase.Exporting);
        }

        // This is planned even when nothing is mounted, because the sxs folder sits on the media.
        if (request.RemoveDotNetSource)
        {
            planned.Add(ServicingPhase.RemovingDotNetSource);
        }

        return planned;
    }

    // Leaves a single edition as install.wim. False when the image cannot be read, no edition was
    // chosen to keep, or the export failed; everything then installs during setup.
    private async Task<bool> PrepareImageAsync(OfflineBuildRequest request, PhaseTracker phases, IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken)
    {
        var workingDirectory = request.WorkingDirectory;
        ImageFormatInfo? image = null;
        try
        {
            image = await wimImages.DetectImageFormatAsync(workingDirectory).ConfigureAwait(false);
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            log.LogWarning($"Could not read the image in {workingDirectory}, so everything installs during setup: {ex.Message}");
        }

        // This covers both a detection that threw and one that returned nothing.
        if (image is null)
        {
            phases.Set(ServicingPhase.ConvertingImage, ServicingPhaseState.Failed);
            return false;
        }

        // A wim with one edition already has the shape servicing needs.
        if (image.Format == ImageFormat.Wim && image.Editions.Count == 1)
        {
            phases.Set(ServicingPhase.ConvertingImage, ServicingPhaseState.Skipped);
            return true;
        }

        // With no edition chosen, only a single-edition image has an obvious one to keep; a
        // multi-edition image gives null.
        var keep = request.EditionIndex is { } index
            ? image.Editions.FirstOrDefault(e => e.Index == index)
            : image.Editions.Count == 1 ? image.Editions[0] : null;
        if (keep is null)
        {
            log.LogWarning($"{image.FilePath} holds {image.Editions.Count} images and none was chosen to keep; everything installs during setup");
            phases.Set(ServicingPhase.ConvertingImage, ServicingPhaseState.Failed);
            return false;
        }

        phases.Set(ServicingPhase.ConvertingImage, ServicingPhaseState.Running);
        Report(progress, "WIMUtil_Progress_PreparingImage");
        var outcome = await wimImages.KeepEditionAsWimAsync(workingDirectory, keep.Name, progress, cancellationToken).ConfigureAwait(false);
        if (!outcome.Removed)
        {
            phases.Set(ServicingPhase.ConvertingImage, ServicingPhaseState.Failed);
            return false;
        }

        // The export itself succeeded, so the phase still ends Done.
        if (outcome.LeftoverImage is { } leftover)
        {
            log.LogWarning($"{leftover} could not be deleted after the export and would go onto the media");
        }

        phases.Set(ServicingPhase.ConvertingImage, ServicingPhaseState.Done);
        return true;
    }

    // Runs one step and logs what it left undone. A step that throws counts as failed with
    // nothing applied.
    private async Task<(bool Succeeded, int Applied)> RunStepAsync(string what, Func<Task<OfflineStepOutcome>> step)
    {
        try
        {
            var outcome = await step().ConfigureAwait(false);
            if (!outcome.Succeeded)
            {
                log.LogWarning($"{what} did not finish; left for setup: {string.Join(", ", outcome.Failed)}");
            }

            return (outcome.Succeeded, outcome.Applied);
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            log.LogError($"{what} failed: {ex.Message}", ex);
            return (false, 0);
        }
    }

    // Shrinks the mounted image: component cleanup first, then the leftovers the request chose.
    private async Task CleanUpAsync(OfflineBuildRequest request, string mountDir, PhaseTracker phases, IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken)
    {
        phases.Set(ServicingPhase.Cleaning, ServicingPhaseState.Running);
        Report(progress, "WIMUtil_Progress_CleaningUp");
        // Once /ResetBase runs, updates already in the image can no longer be uninstalled.
        var resetBase = request.Cleanup.ResetBase ? " /ResetBase" : string.Empty;
        var exit = await RunDismAsync(
            $"/Image:\"{mountDir}\" /Cleanup-Image /StartComponentCleanup{resetBase}",
            progress,
            cancellationToken).ConfigureAwait(false);
        if (exit != 0)
        {
            log.LogWarning($"Component cleanup exited with {exit}; the image is saved without it");
        }

        if (request.Cleanup.DownloadedUpdates)
        {
            ClearFolder(files.CombinePath(mountDir, @"Windows\SoftwareDistribution\Download"));
        }

        if (request.Cleanup.ServicingLogs)
        {
            // Only CBS cab files go. A filtered pattern leaves subfolders alone.
            ClearFolder(files.CombinePath(mountDir, @"Windows\Logs\CBS"), "*.cab");
            ClearFolder(files.CombinePath(mountDir, @"Windows\Logs\DISM"));
        }

        if (request.Cleanup.TempFiles)
        {
            ClearFolder(files.CombinePath(mountDir, @"Windows\Temp"));
        }

        if (request.Cleanup.CrashReports)
        {
            var archive = files.CombinePath(mountDir, @"ProgramData\Microsoft\Windows\WER");
            ClearFolder(files.CombinePath(archive, "ReportArchive"));
            ClearFolder(files.CombinePath(archive, "ReportQueue"));
        }

        // Only component cleanup decides the phase. Leftovers that could not be deleted were only
        // logged.
        phases.Set(ServicingPhase.Cleaning, exit == 0 ? ServicingPhaseState.Done : ServicingPhaseState.Failed);
    }

    // Deletes what a folder of the image holds. A file or folder that cannot be deleted is logged
    // and left there rather than cut the build off.
    private void ClearFolder(string folder, string pattern = "*")
    {
        if (!files.DirectoryExists(folder))
        {
            return;
        }

        foreach (var file in files.GetFiles(folder, pattern, SearchOption.TopDirectoryOnly))
        {
            DeleteQuietly(file, () =>
            {
                // A read-only file cannot be deleted, so its attributes are cleared first.
                files.SetFileAttributes(file, FileAttributes.Normal);
                files.DeleteFile(file);
            });
        }

        // Subfolders are removed only when everything is cleared, never for a filtered pattern.
        if (pattern == "*")
        {
            foreach (var subfolder in files.GetDirectories(folder, "*", SearchOption.TopDirectoryOnly))
            {
                DeleteQuietly(subfolder, () => WorkingFolder.Delete(files, subfolder));
            }
        }
    }

    private void DeleteQuietly(string path, Action delete)
    {
        try
        {
            delete();
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            log.LogWarning($"Could not delete {path} from the image: {ex.Message}");
        }
    }

    // Enables .NET Framework 3.5 in the mounted image from the media's sxs folder.
    private async Task EnableDotNetAsync(OfflineBuildRequest request, string mountDir, PhaseTracker phases, IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken)
    {
        // The source is read from the media folder, not from the mount.
        var sxs = files.CombinePath(request.WorkingDirectory, @"sources\sxs");
        if (!files.DirectoryExists(sxs))
        {
            log.LogWarning($"{sxs} is missing, so .NET Framework 3.5 is not built into the image");
            phases.Set(ServicingPhase.EnablingDotNet35, ServicingPhaseState.Skipped);
            return;
        }

        phases.Set(ServicingPhase.EnablingDotNet35, ServicingPhaseState.Running);
        Report(progress, "WIMUtil_Progress_EnablingDotNet");
        // /All also enables the parent features, and /LimitAccess keeps DISM from contacting
        // Windows Update, so the sxs folder is the only source.
        var exit = await RunDismAsync(
            $"/Image:\"{mountDir}\" /Enable-Feature /FeatureName:NetFx3 /All /LimitAccess /Source:\"{sxs}\"",
            progress,
            cancellationToken).ConfigureAwait(false);
        phases.Set(ServicingPhase.EnablingDotNet35, InstallerExitCode.IsSuccess(exit) ? ServicingPhaseState.Done : ServicingPhaseState.Failed);
    }

    // Rewrites the serviced image in the requested format, which drops the space servicing left
    // behind in it.
    private async Task ExportImageAsync(string workingDirectory, ImageFormat outputFormat, PhaseTracker phases, IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken)
    {
        phases.Set(ServicingPhase.Exporting, ServicingPhaseState.Running);
        Report(progress, "WIMUtil_Progress_Exporting");
        try
        {
            var outcome = await wimImages.RewriteAsync(workingDirectory, outputFormat, progress, cancellationToken).ConfigureAwait(false);
            if (outcome.LeftoverImage is { } leftover)
            {
                log.LogWarning($"{leftover} could not be deleted after the export and would go onto the media");
            }

            phases.Set(ServicingPhase.Exporting, outcome.Removed ? ServicingPhaseState.Done : ServicingPhaseState.Failed);
        }
        catch (InsufficientDiskSpaceException ex)
        {
            // The serviced image stays as it is; only the space is not given back.
            log.LogWarning($"No room to export the image, so it keeps the space servicing left behind: {ex.Message}");
            phases.Set(ServicingPhase.Exporting, ServicingPhaseState.Failed);
        }
    }

    // Removes the sxs folder from the media, but only once .NET Framework 3.5 is in the image when
    // it was asked for.
    private void RemoveDotNetSource(OfflineBuildRequest request, PhaseTracker phases, IProgress<TaskProgressDetail>? progress)
    {
        if (!request.RemoveDotNetSource)
        {
            return;
        }

        // If 3.5 was never requested, the folder is removed without this check. If it was
        // requested but ended Skipped, Failed or abandoned, setup may still need the folder, so it
        // stays.
        if (request.EnableDotNet35 && phases.StateOf(ServicingPhase.EnablingDotNet35) != ServicingPhaseState.Done)
        {
            log.LogWarning(".NET Framework 3.5 is not in the image, so the sxs folder stays for setup");
            phases.Set(ServicingPhase.RemovingDotNetSource, ServicingPhaseState.Skipped);
            return;
        }

        var source = files.CombinePath(request.WorkingDirectory, @"sources\sxs");
        if (!files.DirectoryExists(source))
        {
            phases.Set(ServicingPhase.RemovingDotNetSource, ServicingPhaseState.Skipped);
            return;
        }

        phases.Set(ServicingPhase.RemovingDotNetSource, ServicingPhaseState.Running);
        Report(progress, "WIMUtil_Progress_RemovingDotNetSource");
        try
        {
            WorkingFolder.Delete(files, source);
            phases.Set(ServicingPhase.RemovingDotNetSource, ServicingPhaseState.Done);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            log.LogWarning($"Could not delete {source}: {ex.Message}");
            phases.Set(ServicingPhase.RemovingDotNetSource, ServicingPhaseState.Failed);
        }
    }

    // The mount is thrown away rather than committed, and everything staged is left for setup.
    private async Task<OfflineServicingResult> DiscardAsync(string workingDirectory, string mountDir, bool hasDrivers, bool hasUpdate, PhaseTracker phases)
    {
        await UnmountDiscardingAsync(mountDir).ConfigureAwait(false);
        return await FallBackToSetupAsync(workingDirectory, hasDrivers, hasUpdate, phases).ConfigureAwait(false);
    }

    private async Task<OfflineServicingResult> FallBackToSetupAsync(string workingDirectory, bool hasDrivers, bool hasUpdate, PhaseTracker phases)
    {
        // Phase states are settled before the result is built, so the tidy step and the snapshot
        // see the abandoned states.
        phases.Abandon();
        // Whatever was staged is installed at setup instead.
        var result = new OfflineServicingResult(
            hasDrivers ? ServicedItemOutcome.InstallAtSetup : ServicedItemOutcome.None,
            hasUpdate ? ServicedItemOutcome.InstallAtSetup : ServicedItemOutcome.None);
        await TidyAsync(workingDirectory, result.Drivers, result.Update).ConfigureAwait(false);
        log.LogWarning($"Nothing was built into the image; drivers {result.Drivers}, update {result.Update}");
        return result;
    }

    // Discarding rather than committing leaves nothing of this pass in the image, and the empty
    // mount folder goes too.
    private async Task UnmountDiscardingAsync(string mountDir)
    {
        try
        {
            // No cancellation token is passed, so the discard still runs to the end after the pass
            // was cancelled.
            await RunDismAsync($"/Unmount-Image /MountDir:\"{mountDir}\" /Discard").ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            log.LogWarning($"Could not discard the mounted image at {mountDir}: {ex.Message}");
        }

        // The delete is non-recursive, so a mount folder that still holds the image stays where it
        // is.
        DeleteIfEmpty(mountDir);
    }

    // Once the drivers or the update are in the image, their setup steps and staged files go;
    // when they are left for setup, their steps are made sure of.
    private async Task TidyAsync(string workingDirectory, ServicedItemOutcome drivers, ServicedItemOutcome update)
    {
        try
        {
            if (drivers == ServicedItemOutcome.Integrated)
            {
                // The setup step is removed before the staged copies. If removing it throws, the
                // drivers stay staged along with their step.
                await driverStep.RemoveAsync(workingDirectory).ConfigureAwait(false);
                // The drivers are in the image, so the staged copies are no longer needed.
                WorkingFolder.Delete(files, DriverStaging.FolderOf(files, workingDirectory));
            }
            else if (drivers == ServicedItemOutcome.InstallAtSetup)
            {
                // Left for setup, so the step installs them there.
                await driverStep.EnsureAsync(workingDirectory).ConfigureAwait(false);
            }
        }
        catch (Exception ex)
        {
            log.LogWarning($"Could not tidy the staged drivers after servicing: {ex.Message}");
        }

        // This is a separate try, so a failure tidying the drivers does not stop the update from
        // being tidied.
        try
        {
            if (update == ServicedItemOutcome.Integrated)
            {
                updateStager.RemoveStaged(workingDirectory);
                await updateStep.RemoveAsync(workingDirectory).ConfigureAwait(false);
            }
            else if (update == ServicedItemOutcome.InstallAtSetup)
            {
                await updateStep.EnsureAsync(workingDirectory).ConfigureAwait(false);
            }
        }
        catch (Exception ex)
        {
            log.LogWarning($"Could not update the update install step after servicing: {ex.Message}");
        }

        // Pruning only follows a removal; a step left for setup still needs its folders.
        if (drivers == ServicedItemOutcome.Integrated || update == ServicedItemOutcome.Integrated)
        {
            PruneEmptyOemFolders(workingDirectory);
        }
    }

    // The $OEM$ folders a removed step may have left empty, deepest first. A folder that still
    // holds anything is left alone.
    private void PruneEmptyOemFolders(string workingDirectory)
    {
        var oem = files.CombinePath(workingDirectory, @"sources\$OEM$");
        var post = files.CombinePath(oem, @"$1\ProgramData");
        // Deepest first, so a parent that is emptied by removing its child is seen as empty in
        // turn.
        foreach (var folder in new[]
        {
            files.CombinePath(oem, @"$$"),
            files.CombinePath(post, "Jaltanix", "Unattend"),
            files.CombinePath(post, "Jaltanix"),
            post,
            files.CombinePath(oem, @"$1"),
            oem,
        })
        {
            DeleteIfEmpty(folder);
        }
    }

    private void DeleteIfEmpty(string folder)
    {
        try
        {
            if (files.DirectoryExists(folder)
                && files.GetFiles(folder, "*", SearchOption.TopDirectoryOnly).Length == 0
                && files.GetDirectories(folder, "*", SearchOption.TopDirectoryOnly).Length == 0)
            {
                // If anything appears between the check and the delete, the non-recursive delete
                // throws and is only logged.
                files.DeleteDirectory(folder, recursive: false);
            }
        }
        catch (Exception ex)
        {
            log.LogWarning($"Could not delete {folder}: {ex.Message}");
        }
    }

    // Runs dism.exe and logs the tail of its output when it exits non-zero.
    private async Task<int> RunDismAsync(string arguments, IProgress<TaskProgressDetail>? progress = null, CancellationToken cancellationToken = default)
    {
        log.LogInformation($"dism.exe {arguments}");
        var (exitCode, output) = await dism.RunProcessWithProgressAsync("dism.exe", arguments, progress, cancellationToken).ConfigureAwait(false);
        if (exitCode != 0)
        {
            // This keeps the last 500 characters; shorter output is logged whole. For example,
            // 1200 characters log characters 700 to 1199.
            log.LogWarning($"dism.exe exited with {exitCode}: {output[^Math.Min(output.Length, 500)..]}");
        }

        return exitCode;
    }

    // Null unless the view is reporting, so a headless run is left alone.
    private void Report(IProgress<TaskProgressDetail>? progress, string key)
    {
        progress?.Report(new TaskProgressDetail { StatusText = localization.GetString(key) });
    }

    // What is staged and where, read once: ServiceAsync uses it to decide the mount and the
    // PhasesFor preview to decide the plan.
    private sealed record StagedWork(bool HasDrivers, string? Target, string[] Updates)
    {
        /// <summary>
        /// This defaults to whether any update packages were found. Init lets PhasesFor raise it
        /// for an update that is about to be staged.
        /// </summary>
        public bool HasUpdate { get; init; } = Updates.Length > 0;
    }

    // The state of each planned phase, reported to the sink as it changes.
    private sealed class PhaseTracker
    {
        private IReadOnlyList<ServicingPhase> planned;
        private IProgress<ServicingPhaseUpdate>? sink;
        private readonly Dictionary<ServicingPhase, ServicingPhaseState> _states;

        public PhaseTracker(IReadOnlyList<ServicingPhase> planned, IProgress<ServicingPhaseUpdate>? sink)
        {
            this.planned = planned;
            this.sink = sink;
            // Every planned phase starts as Pending. ToDictionary would throw on a duplicate, and
            // PlanFor never adds a phase twice.
            _states = planned.ToDictionary(p => p, _ => ServicingPhaseState.Pending);
        }

        // Null for a phase that is not in the plan.
        public ServicingPhaseState? StateOf(ServicingPhase phase) =>
            _states.TryGetValue(phase, out var state) ? state : null;

        // Phases not in the plan are ignored rather than failing the run here.
        public void Set(ServicingPhase phase, ServicingPhaseState state)
        {
            if (!_states.ContainsKey(phase))
            {
                return;
            }

            _states[phase] = state;
            sink?.Report(new ServicingPhaseUpdate(phase, state));
        }

        // Abandoning the pass takes everything done in the mount with it: a running phase failed,
        // and a pending or finished one counts as skipped. The image conversion and the sxs
        // removal are left untouched.
        public void Abandon()
        {
            // ConvertingImage happens before mounting and its export survives the discard, so it
            // keeps its state. RemovingDotNetSource is still Pending here and is decided
            // afterwards by RemoveDotNetSource.
            foreach (var phase in planned.Where(p => p != ServicingPhase.ConvertingImage && p != ServicingPhase.RemovingDotNetSource))
            {
                // Every planned phase has an entry, so this lookup cannot miss. Failed and Skipped
                // phases stay as they are.
                switch (_states[phase])
                {
                    case ServicingPhaseState.Running:
                        Set(phase, ServicingPhaseState.Failed);
                        break;
                    // Done also becomes Skipped because discarding the mount throws that work
                    // away. This is also why RemoveDotNetSource later finds EnablingDotNet35 not
                    // Done and keeps the sxs folder.
                    case ServicingPhaseState.Done or ServicingPhaseState.Pending:
                        Set(phase, ServicingPhaseState.Skipped);
                        break;
                }
            }
        }

        // Every phase with its final state, for the completion dialog's per phase rows.
        public IReadOnlyList<ServicingPhaseUpdate> Snapshot() =>
            planned.Select(p => new ServicingPhaseUpdate(p, _states[p])).ToList();
    }
}
