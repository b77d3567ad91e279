/*
 * Drives OfflineServicingService through a whole offline build. FakeDism records each dism.exe
 * call and can fail chosen calls, and the Steps class implements the step writers, the update
 * stager, image export, app removal and settings. Every fake appends to the shared _calls list, so
 * the tests check the order of the work and what is cleaned up afterwards. The in-memory file
 * store holds the install image, a staged update with its target file and one driver folder, so
 * drivers and an update are both present to integrate.
 */
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Core.Features.WimUtil.Interfaces;
using Jaltanix.Core.Features.WimUtil.Models;
using Jaltanix.Infrastructure.Features.Common.Services;
using Jaltanix.Infrastructure.Features.WimUtil.Services;
using Xunit;
using static Jaltanix.Core.Features.WimUtil.Models.ServicingPhase;

namespace Jaltanix.Tests.Infrastructure;

public class OfflineServicingServiceTests
{
    private const string Work = @"D:\Build";
    /// <summary>
    /// The staged update sits in the $OEM$ payload; the -target.txt file next to the folder holds
    /// the staged package's file name.
    /// </summary>
    private const string Updates = Work + @"\sources\$OEM$\$1\ProgramData\Jaltanix\Unattend\Updates";

    /// <summary>
    /// The phases the request should produce, in order.
    /// </summary>
    private static readonly ServicingPhase[] Plan =
        [Mounting, Updating, InjectingDrivers, ApplyingSettings, Cleaning, Committing, Exporting];

    private readonly List<string> _calls = [];
    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets its own call list and file
    /// store.
    /// </summary>
    private readonly MemoryFiles _files = new MemoryFiles()
        .With(Work + @"\sources\install.wim")
        .With(Updates + "-target.txt", text: "windows11.0-kb5000001-x64_a.msu")
        .With(Updates + @"\windows11.0-kb5000001-x64_a.msu")
        .With(Work + @"\sources\$OEM$\$$\Drivers\net\net.inf");

    /// <summary>
    /// One setting is chosen, so the settings step has something to apply.
    /// </summary>
    private readonly OfflineBuildRequest _request = new()
    {
        WorkingDirectory = Work,
        Selections = SelectionSet.Empty with { Settings = [new SettingChoice("context-menu-classic", new ChoiceValue.Toggle(true))] },
    };

    /// <summary>
    /// dismExit maps a dism argument string to an exit code; null passes no override to FakeDism.
    /// </summary>
    private OfflineServicingService Service(Func<string, int>? dismExit = null)
    {
        // One Steps object fills all six roles, so each role writes into the same call list.
        var steps = new Steps(_calls);
        return new OfflineServicingService(new FakeDism(_calls, dismExit), _files, new LocalizationService(), new FakeLog(),
            steps, steps, steps, steps, steps, steps);
    }

    [Fact]
    public async Task Update_drivers_and_settings_go_into_the_image_in_planned_order()
    {
        var service = Service();
        // PhasesFor predicts the plan from the request alone, before anything runs.
        Assert.Equal(Plan, service.PhasesFor(_request));

        var phases = new FakeTaskProgress();
        // The phases reporter records every phase state change, which the next assertion filters
        // to Running.
        var result = await service.ServiceAsync(_request, null, phases, CancellationToken.None);

        Assert.Equal(Plan, phases.Phases.Where(u => u.State == ServicingPhaseState.Running).Select(u => u.Phase));
        Assert.All(result.Phases, p => Assert.Equal(ServicingPhaseState.Done, p.State));
        Assert.Equal((ServicedItemOutcome.Integrated, ServicedItemOutcome.Integrated), (result.Drivers, result.Update));
        // Each call is reduced to its first switch other than /Image..., or kept whole for calls
        // without one, e.g. a call holding '/Image:X /Add-Driver' becomes '/Add-Driver'. After
        // export, the drivers step, the staged update and the update step are removed, in that
        // order.
        Assert.Equal(["/Mount-Image", "/Add-Package", "/Add-Driver", "settings", "/Cleanup-Image", "/Unmount-Image", "export",
                "drivers step removed", "update removed", "update step removed"],
            _calls.Select(c => c.Split(' ').FirstOrDefault(w => w.StartsWith('/') && !w.StartsWith("/Image")) ?? c));
        // Once integrated, the driver files are deleted from the payload.
        Assert.DoesNotContain(_files.Files.Keys, p => p.Contains(@"\Drivers\"));
    }

    [Fact]
    public async Task A_failed_commit_discards_the_mount_and_leaves_both_for_setup()
    {
        // Only the commit fails: arguments ending in /Commit exit with 1, all others with 0.
        var result = await Service(args => args.EndsWith("/Commit") ? 1 : 0)
            .ServiceAsync(_request, null, null, CancellationToken.None);

        // With the commit lost, the drivers and the update are both left for setup to install.
        Assert.Equal((ServicedItemOutcome.InstallAtSetup, ServicedItemOutcome.InstallAtSetup), (result.Drivers, result.Update));
        // The failed mount is discarded.
        Assert.Contains(_calls, c => c.EndsWith("/Discard"));
        // Both setup-time install steps are ensured, drivers first, instead of removed.
        Assert.Equal(["drivers step ensured", "update step ensured"], _calls.Where(c => c.EndsWith("ensured")));
        Assert.Equal(ServicingPhaseState.Failed, result.Phases.Single(p => p.Phase == Committing).State);
        // Updating, which precedes the commit in the plan, ends Skipped rather than Done once the
        // commit fails.
        Assert.Equal(ServicingPhaseState.Skipped, result.Phases.Single(p => p.Phase == Updating).State);
    }

    /// <summary>The steps around dism.exe, each recording that it ran.</summary>
    private sealed class Steps(List<string> calls) : IDriverInstallStepWriter, IUpdateInstallStepWriter, IWindowsUpdateStager,
        IWimImageService, IOfflineAppRemover, IOfflineSettingsApplier
    {
        /// <summary>
        /// Both step-writer interfaces declare EnsureAsync and RemoveAsync, so explicit
        /// implementations keep the two pairs apart.
        /// </summary>
        Task IDriverInstallStepWriter.EnsureAsync(string workingDirectory, CancellationToken cancellationToken) =>
            Record("drivers step ensured", true);
        Task<bool> IDriverInstallStepWriter.RemoveAsync(string workingDirectory, CancellationToken cancellationToken) =>
            Record("drivers step removed", true);
        Task<UpdateInstallStepResult> IUpdateInstallStepWriter.EnsureAsync(string workingDirectory, CancellationToken cancellationToken) =>
            Record("update step ensured", UpdateInstallStepResult.Added);
        Task<bool> IUpdateInstallStepWriter.RemoveAsync(string workingDirectory, CancellationToken cancellationToken) =>
            Record("update step removed", true);
        public void RemoveStaged(string workingDirectory) => calls.Add("update removed");
        /// <summary>
        /// Members these tests do not expect to be called throw, so a call to one fails the test.
        /// </summary>
        public bool IsStaged(string workingDirectory) => throw new NotSupportedException();
        public Task<UpdateStageResult> StageAsync(string workingDirectory, WindowsUpdate update, IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken) =>
            throw new NotSupportedException();
        public Task<ImageFormatInfo?> DetectImageFormatAsync(string workingDirectory) => throw new NotSupportedException();
        public Task<ImageRewriteOutcome> KeepEditionAsWimAsync(string workingDirectory, string editionName, IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken) =>
            throw new NotSupportedException();
        /// <summary>
        /// Image export is recorded as 'export' and reports success.
        /// </summary>
        public Task<ImageRewriteOutcome> RewriteAsync(string workingDirectory, ImageFormat format, IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken) =>
            Record("export", new ImageRewriteOutcome(true));
        public Task<OfflineStepOutcome> RemoveAsync(string mountDir, SelectionSet set, IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken) =>
            throw new NotSupportedException();
        public Task<OfflineStepOutcome> ApplyAsync(string mountDir, SelectionSet set, IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken) =>
            Record("settings", new OfflineStepOutcome(true, [], set.Settings.Count));

        /// <summary>
        /// Appends the name to the shared list and returns an already completed task holding the
        /// given result.
        /// </summary>
        private Task<T> Record<T>(string call, T result)
        {
            calls.Add(call);
            return Task.FromResult(result);
        }
    }
}
