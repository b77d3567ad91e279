/*
 * Tests the WIM utility wizard through World, one class that implements seven service interfaces
 * and is passed to WimUtilViewModel for each of them. The first test works on temp folders on
 * disk. It saves an answer file with a custom script and an own installer through the renderer,
 * loads media, and builds that answer file onto the media. The second applies with a chosen
 * edition and an offered update, and checks the order of service calls and the request handed to
 * servicing. The third makes the USB write fail after erasing and checks the error reported.
 */
using System.Xml.Linq;
using Jaltanix.Core.Features.Common.Exceptions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Core.Features.WimUtil.Interfaces;
using Jaltanix.Core.Features.WimUtil.Models;
using Jaltanix.Infrastructure.Features.Autounattend;
using Jaltanix.Infrastructure.Features.Autounattend.Services;
using Jaltanix.Infrastructure.Features.Common.Services;
using Jaltanix.UI.Features.Common.Services;
using Jaltanix.UI.Features.WimUtil.Models;
using Jaltanix.UI.Features.WimUtil.ViewModels;
using Xunit;

namespace Jaltanix.Tests.UI;

public class WimUtilViewModelTests
{
    /// <summary>
    /// Used with World's default MemoryFiles, so nothing on disk is read at this path.
    /// </summary>
    private const string Media = @"D:\Media";

    [Fact]
    public async Task Loading_media_opens_the_steps_and_the_builders_answer_file_goes_on_it_with_its_files()
    {
        var home = Directory.CreateTempSubdirectory().FullName;
        var media = Directory.CreateTempSubdirectory().FullName;
        var files = new FileSystemService();
        // The answer file goes where the builder keeps it for this home, so the wizard finds it.
        // Its folder must exist before SaveAsync writes.
        var answerFile = BuilderService.AnswerFilePath(new HomeUser(home), files);
        Directory.CreateDirectory(Path.GetDirectoryName(answerFile)!);
        // A list choice with one entry whose script key holds the PowerShell text.
        var script = new SettingChoice("autounattend-user-script-system",
            new ChoiceValue.List([new(new Dictionary<string, string> { ["script"] = "Write-Output hi" })]));
        var installer = Path.Combine(home, "tool.exe");
        // Only the file's presence matters here; it is expected on the media under Installers
        // after the build.
        File.WriteAllText(installer, "MZ");
        var own = new SettingChoice(OwnInstaller.SettingId, new ChoiceValue.List([new(new Dictionary<string, string> { ["file"] = installer })]));
        // Renders both choices for build 26100 into the builder's answer file.
        await new AutounattendRenderer(files).SaveAsync(new SelectionSet([script, own], [], []), 26100, answerFile);
        // World uses the same file service and home, so the wizard reads the answer file just
        // saved.
        var world = new World(files, home);
        // Before any media is loaded, only the first step is available.
        Assert.Equal([true, false, false, false], world.Wizard.Steps.Select(s => s.IsAvailable));

        await world.Wizard.LoadMediaAsync(media);
        Assert.Equal([true, true, true, true], world.Wizard.Steps.Select(s => s.IsAvailable));
        var steps = world.Wizard.Steps;
        // After loading, step one is complete, and step two is current but not yet complete.
        Assert.Equal((true, true, false, false), (steps[0].IsComplete, steps[1].IsCurrent, steps[1].IsComplete, steps[2].IsComplete));

        await world.Wizard.BuildInAnswerFileCommand.ExecuteAsync(null);
        // The carried script waits on the media for setup; the answer file lists it instead of carrying it.
        Assert.True(File.Exists(Path.Combine(media, "sources", "$OEM$", "$1", "ProgramData", "Jaltanix", "Unattend", "Scripts", "Custom", "System-1.ps1")));
        // So do the own installers the file names, though the builder holds none.
        Assert.True(File.Exists(Path.Combine(media, "sources", "$OEM$", "$1", "ProgramData", "Jaltanix", "Unattend", "Installers", "tool.exe")));
        // JaltanixExtensions is the XML namespace of the extension elements; adding a local name
        // to it gives the element's full name.
        var extensions = XDocument.Load(Path.Combine(media, "autounattend.xml")).Root!.Element(AutounattendDocument.JaltanixExtensions + "Extensions")!;
        // The StagedFile path is the script's place under C:, matching the copy the media holds
        // under $OEM$\$1.
        Assert.Empty(extensions.Elements(AutounattendDocument.JaltanixExtensions + "File"));
        Assert.Contains(@"C:\ProgramData\Jaltanix\Unattend\Scripts\Custom\System-1.ps1",
            extensions.Elements(AutounattendDocument.JaltanixExtensions + "StagedFile").Select(file => (string)file.Attribute("path")!));
        // Building completes steps two and three and makes step four current.
        Assert.Equal((true, true, true), (steps[1].IsComplete, steps[2].IsComplete, steps[3].IsCurrent));
        // The status text says the answer file now sits on the media.
        Assert.Equal("WIMUtil_Status_XmlOnMedia", steps[2].StatusText);
    }

    [Fact]
    public async Task Apply_stages_the_offered_update_then_services_the_chosen_edition_with_the_builders_selection()
    {
        var world = new World();
        // One plain setting plus the answer file's cleanup card, with its temp-files box
        // unchecked.
        world.Selection.Choose(new SettingChoice("context-menu-take-ownership", new ChoiceValue.Toggle(true)));
        world.Selection.Choose(new SettingChoice("autounattend-cleanup", new ChoiceValue.Toggle(true)));
        world.Selection.Choose(new SettingChoice("autounattend-cleanup-temp-files", new ChoiceValue.CheckBox(false)));
        await world.Wizard.LoadMediaAsync(Media);
        // Editions[1] is Pro, whose image index is 2, and the request carries that index.
        world.Wizard.SelectedEdition = world.Wizard.Editions[1];
        // Asks for the offered update, which leads to the stage and install-step calls before
        // servicing.
        world.Wizard.Updates.AddUpdate = true;

        await world.Wizard.ApplyCommand.ExecuteAsync(null);

        // Calls records World's methods as they run: staging, then the install step, then
        // servicing.
        Assert.Equal(["stage", "install step", "service"], world.Calls);
        var request = world.Request!;
        Assert.Equal((Media, 2, true), (request.WorkingDirectory, request.EditionIndex, request.StagesUpdate));
        // The request holds the builder's current selection itself, the same instance.
        Assert.Same(world.Selection.Current, request.Selections);
        // The answer file's cleanup card asks for the cleanup its boxes name; no .NET 3.5 setting asks for it.
        Assert.Equal((new ImageCleanupOptions(true, true, true, false, true), false), (request.Cleanup, request.EnableDotNet35));
        // The wizard lists its Edit phase before the Mounting phase that ServiceAsync reports, and
        // both are done.
        Assert.Equal([new(ServicingPhase.Edit, ServicingPhaseState.Done), new(ServicingPhase.Mounting, ServicingPhaseState.Done)], world.Wizard.Phases);
        Assert.True(world.Wizard.ApplyCard.IsComplete);
    }

    [Fact]
    public async Task A_drive_that_failed_after_it_was_erased_is_reported_as_erased()
    {
        var world = new World();
        await world.Wizard.LoadMediaAsync(Media);
        // Fills the targets from GetCandidateTargets, so Stick is there to write to.
        world.Wizard.RefreshUsbTargets();

        await world.Wizard.WriteUsbCommand.ExecuteAsync(null);

        Assert.True(world.Wizard.UsbCard.HasFailed);
        // The message names the drive and the inner exception's text.
        Assert.Equal(["WIMUtil_Usb_Erased:Stick,boom"], world.Dialogs.Errors);
    }

    /// <summary>The wizard over fakes: one image of two editions with an update offered, a builder's answer file saved, one USB stick.</summary>
    private sealed class World : IWimImageService, IOfflineServicingService, IUsbMediaWriter, IWindowsUpdateListService,
        IWindowsUpdateStager, IWimCustomizationService, IAnswerFileValidator
    {
        /// <summary>
        /// 16L &lt;&lt; 30 is 16 × 2^30 bytes, a 16 GiB drive.
        /// </summary>
        private static readonly RemovableDrive Stick = new(3, "Stick", "USB", 16L << 30, false, false, true, "id");

        /// <summary>
        /// The order in which the staging, install-step and servicing methods ran.
        /// </summary>
        internal readonly List<string> Calls = [];
        internal readonly ConfirmingDialogs Dialogs = new();
        /// <summary>
        /// The builder's selection the wizard reads; tests add choices to it before applying.
        /// </summary>
        internal readonly BuilderSelection Selection = new(new ApplicationModeService(), null!, null!, null!);
        internal readonly WimUtilViewModel Wizard;
        /// <summary>
        /// The last request ServiceAsync received; null until servicing runs.
        /// </summary>
        internal OfflineBuildRequest? Request;

        /// <summary>
        /// files ??= uses MemoryFiles when no file service is passed, and the same instance goes to
        /// the reader and the wizard.
        /// </summary>
        internal World(IFileSystemService? files = null, string home = "/home")
        {
            var localization = new EchoLocalization();
            var log = new FakeLog();
            Wizard = new WimUtilViewModel(this, this, this, new WimStep4UpdatesViewModel(this, localization, log, this, this),
                Selection, new AnswerFileCheckState(), this, new AutounattendReader(files ??= new MemoryFiles(), new ConfigMigrationService(), log), files,
                new HomeUser(home), Dialogs, localization, log);
        }

        /// <summary>
        /// Every working directory holds one x64 image of build 26100 with two editions: Home at
        /// index 1 and Pro at index 2.
        /// </summary>
        public Task<ImageFormatInfo?> DetectImageFormatAsync(string workingDirectory) => Task.FromResult<ImageFormatInfo?>(new ImageFormatInfo
        {
            Editions = [new(1, "Windows 11 Home", "Core"), new(2, "Windows 11 Pro", "Professional")],
            Build = 26100,
            Architecture = "x64",
        });

        /// <summary>
        /// An update is found for any build, so the Updates step always has one to offer.
        /// </summary>
        public Task<WindowsUpdate?> FindUpdateAsync(int build, int ubr, string architecture, CancellationToken cancellationToken = default) =>
            Task.FromResult<WindowsUpdate?>(new WindowsUpdate("KB1", 100, DateTime.UnixEpoch, []));

        public Task<UpdateStageResult> StageAsync(string workingDirectory, WindowsUpdate update,
            IProgress<TaskProgressDetail>? progress = null, CancellationToken cancellationToken = default)
        {
            Calls.Add("stage");
            return Task.FromResult(UpdateStageResult.Staged);
        }

        public Task<UpdateInstallStepResult> EnsureUpdateInstallStepAsync(string workingDirectory, CancellationToken cancellationToken = default)
        {
            Calls.Add("install step");
            return Task.FromResult(UpdateInstallStepResult.Added);
        }

        /// <summary>
        /// Mounting is always possible, and ServiceAsync reports the Mounting phase as done.
        /// </summary>
        public bool CanMountFor(string workingDirectory) => true;

        public IReadOnlyList<ServicingPhase> PhasesFor(OfflineBuildRequest request) => [ServicingPhase.Mounting];

        public Task<OfflineServicingResult> ServiceAsync(OfflineBuildRequest request, IProgress<TaskProgressDetail>? progress,
            IProgress<ServicingPhaseUpdate>? phaseUpdates, CancellationToken cancellationToken)
        {
            Calls.Add("service");
            Request = request;
            return Task.FromResult(new OfflineServicingResult(ServicedItemOutcome.None, ServicedItemOutcome.Integrated)
            {
                Phases = [new(ServicingPhase.Mounting, ServicingPhaseState.Done)],
            });
        }

        public IReadOnlyList<RemovableDrive> GetCandidateTargets(bool includeUsbHardDrives) => [Stick];

        /// <summary>
        /// Every write fails with the drive already erased, which the third test relies on.
        /// </summary>
        public void Write(RemovableDrive target, string workingDirectory, BootFileReplacements replacements,
            IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken) =>
            throw new UsbMediaErasedException(target, true, new IOException("boom"));

        public Task<AnswerFileReport> ValidateAsync(string answerFile) => Task.FromResult(new AnswerFileReport([]));

        /// <summary>
        /// Nothing counts as already staged.
        /// </summary>
        public bool IsStaged(string workingDirectory) => false;
        public void RemoveStaged(string workingDirectory) => throw new NotSupportedException();
        public Task<ImageRewriteOutcome> KeepEditionAsWimAsync(string workingDirectory, string editionName,
            IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken) => throw new NotSupportedException();
        public Task<ImageRewriteOutcome> RewriteAsync(string workingDirectory, ImageFormat format,
            IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken) => throw new NotSupportedException();
    }
}
