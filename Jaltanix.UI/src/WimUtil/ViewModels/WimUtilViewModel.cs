using System.Xml.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using FluentIcons.Common;
using Jaltanix.Core.Features.Autounattend;
using Jaltanix.Core.Features.Common.Exceptions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Core.Features.WimUtil.Interfaces;
using Jaltanix.Core.Features.WimUtil.Models;
using Jaltanix.Infrastructure.Features.Autounattend;
using Jaltanix.Infrastructure.Features.Autounattend.Helpers;
using Jaltanix.UI.Features.Common.Services;
using Jaltanix.UI.Features.WimUtil.Models;
using SettingCatalog = Jaltanix.Core.Features.Common.Catalog.SettingCatalog;
using TwoState = Jaltanix.Core.Features.Common.Catalog.TwoState;

namespace Jaltanix.UI.Features.WimUtil.ViewModels;

/// <summary>
/// The image wizard: 1 the working copy and its editions, 2 the builder's changes waiting for the
/// image, 3 the builder's answer file built into the copy, 4 the update; then the pending changes
/// applied to the image and the result written to a USB drive.
/// </summary>
public partial class WimUtilViewModel : ObservableObject
{
    private const string AnswerFileName = "autounattend.xml";

    // The row title of each servicing phase is the progress text that phase reports.
    private static readonly Dictionary<ServicingPhase, string> PhaseKeys = new()
    {
        [ServicingPhase.ConvertingImage] = "WIMUtil_Progress_PreparingImage",
        [ServicingPhase.Mounting] = "WIMUtil_Progress_Mounting",
        [ServicingPhase.Updating] = "WIMUtil_Progress_AddingUpdate",
        [ServicingPhase.InjectingDrivers] = "WIMUtil_Progress_AddingDrivers",
        [ServicingPhase.RemovingApps] = "WIMUtil_Progress_RemovingApps",
        [ServicingPhase.ApplyingSettings] = "WIMUtil_Progress_ApplyingSettings",
        [ServicingPhase.Cleaning] = "WIMUtil_Progress_CleaningUp",
        [ServicingPhase.EnablingDotNet35] = "WIMUtil_Progress_EnablingDotNet",
        [ServicingPhase.Committing] = "WIMUtil_Progress_Committing",
        [ServicingPhase.Exporting] = "WIMUtil_Progress_Exporting",
        [ServicingPhase.RemovingDotNetSource] = "WIMUtil_Progress_RemovingDotNetSource",
    };

    private readonly IWimImageService _images;
    private readonly IOfflineServicingService _servicing;
    private readonly IUsbMediaWriter _usb;
    private readonly BuilderSelection _selection;
    private readonly AnswerFileCheckState _answerFileCheck;
    private readonly IAnswerFileValidator _validator;
    private readonly IAutounattendReader _reader;
    private readonly IFileSystemService _files;
    private readonly IInteractiveUserService _interactiveUser;
    private readonly IDialogService _dialogs;
    private readonly ILocalizationService _localization;
    private readonly ILogService _log;

    public WimUtilSession Session { get; } = new();

    public WimStep4UpdatesViewModel Updates { get; }

    public IReadOnlyList<WizardStepState> Steps { get; }

    public WizardActionCard ApplyCard { get; }

    public WizardActionCard UsbCard { get; }

    /// <summary>The editions of the loaded image; the session raises no PropertyChanged itself.</summary>
    public IReadOnlyList<ImageEdition> Editions => Session.Editions;

    [ObservableProperty] private ImageEdition? _selectedEdition;

    /// <summary>The phases of the last apply, in the order they run, with their states.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(PhaseText))]
    private IReadOnlyList<ServicingPhaseUpdate> _phases = [];

    [ObservableProperty] private IReadOnlyList<RemovableDrive> _usbTargets = [];

    [ObservableProperty] private RemovableDrive? _selectedUsbTarget;

    [ObservableProperty] private bool _includeUsbHardDrives;

    /// <summary>What the running apply or write reports; null while none runs.</summary>
    [ObservableProperty] private string? _statusText;

    [ObservableProperty] private double? _progressValue;

    public string PhaseText => string.Join(Environment.NewLine, Phases.Select(p =>
        $"{PhaseTitle(p.Phase)} — {_localization.GetString($"WIMUtil_PhaseState_{p.State}")}"));

    public WimUtilViewModel(
        IWimImageService images,
        IOfflineServicingService servicing,
        IUsbMediaWriter usb,
        WimStep4UpdatesViewModel updates,
        BuilderSelection selection,
        AnswerFileCheckState answerFileCheck,
        IAnswerFileValidator validator,
        IAutounattendReader reader,
        IFileSystemService files,
        IInteractiveUserService interactiveUser,
        IDialogService dialogs,
        ILocalizationService localization,
        ILogService log)
    {
        _images = images;
        _servicing = servicing;
        _usb = usb;
        Updates = updates;
        _selection = selection;
        _answerFileCheck = answerFileCheck;
        _validator = validator;
        _reader = reader;
        _files = files;
        _interactiveUser = interactiveUser;
        _dialogs = dialogs;
        _localization = localization;
        _log = log;

        Icon[] icons = [Icon.Folder, Icon.Settings, Icon.Document, updates.ApplyIcon];
        Steps = [.. icons.Select((icon, i) => new WizardStepState
        {
            StepNumber = i + 1,
            Icon = icon,
            Title = localization.GetString($"WIMUtil_Step{i + 1}_Title"),
            AccessibleName = localization.GetString($"WIMUtil_Step{i + 1}_Title"),
            HasNextStep = i < icons.Length - 1,
        })];
        ApplyCard = new WizardActionCard
        {
            Title = localization.GetString("WIMUtil_Card_Apply_Title"),
            Description = localization.GetString("WIMUtil_Card_Apply_Description"),
            ButtonText = localization.GetString("WIMUtil_Card_Apply_Button"),
            ButtonCommand = ApplyCommand,
        };
        UsbCard = new WizardActionCard
        {
            Title = localization.GetString("WIMUtil_Card_Usb_Title"),
            Description = localization.GetString("WIMUtil_Card_Usb_Description"),
            ButtonText = localization.GetString("WIMUtil_Card_Usb_Button"),
            ButtonCommand = WriteUsbCommand,
        };

        Session.EditionsChanged += (_, _) =>
        {
            OnPropertyChanged(nameof(Editions));
            SelectedEdition = Session.Editions.FirstOrDefault();
            Refresh();
        };
        Session.BuiltIntoImageChanged += (_, _) =>
        {
            Updates.IsBuiltIntoImage = Session.BuiltIntoImage;
            Refresh();
        };
        Session.ChangesChanged += (_, _) => Refresh();
        GoTo(1);
    }

    partial void OnSelectedUsbTargetChanged(RemovableDrive? value) => Refresh();

    partial void OnIncludeUsbHardDrivesChanged(bool value) => RefreshUsbTargets();

    /// <summary>Opens a step; a locked one stays closed.</summary>
    public void GoTo(int stepNumber)
    {
        if (!Steps[stepNumber - 1].IsAvailable && stepNumber != 1)
        {
            return;
        }

        foreach (var step in Steps)
        {
            step.IsCurrent = step.IsExpanded = step.StepNumber == stepNumber;
        }
        Refresh();
    }

    /// <summary>Reads what the builder has collected as the changes waiting for the image.</summary>
    public void ReadChanges()
    {
        var current = _selection.Current;
        Session.Changes = new(current.WindowsApps.Count, current.ExternalApps.Count, current.Settings.Count);
    }

    /// <summary>Takes a folder holding Windows media (an extracted ISO) as the working copy and reads its editions.</summary>
    public async Task LoadMediaAsync(string workingDirectory)
    {
        var info = await _images.DetectImageFormatAsync(workingDirectory);
        if (info is null || info.Editions.Count == 0)
        {
            Session.Reset();
            GoTo(1);
            await _dialogs.ShowErrorAsync(_localization.GetString("WIMUtil_Msg_ServicingNeedsWim"));
            return;
        }

        // Set before Editions, whose event refreshes the steps from it.
        Session.WorkingDirectory = workingDirectory;
        var answerFile = _files.CombinePath(workingDirectory, AnswerFileName);
        Session.BuiltIntoImage = _files.FileExists(answerFile);
        // An answer file the media already holds is checked as one built in here would be.
        if (Session.BuiltIntoImage)
            await _answerFileCheck.RecheckAfterChangeAsync(answerFile, _validator, _dialogs, _localization, _log);
        Session.Editions = info.Editions;
        Updates.WorkingDirectory = workingDirectory;
        foreach (var card in new[] { ApplyCard, UsbCard })
        {
            card.IsComplete = card.HasFailed = false;
        }
        Phases = [];
        GoTo(2);
        try
        {
            await Updates.SetMediaAsync(info);
        }
        catch (Exception ex)
        {
            _log.LogWarning($"Could not look up the update for this image: {ex.Message}");
        }
    }

    /// <summary>
    /// Builds the builder's answer file into the working copy, with the files it carries placed on
    /// the media (and the own installers, when it asks to stage them), and checks it there.
    /// </summary>
    [RelayCommand]
    private async Task BuildInAnswerFileAsync()
    {
        var source = BuilderService.AnswerFilePath(_interactiveUser, _files);
        if (Session.WorkingDirectory is not { } workingDirectory)
        {
            return;
        }
        if (!_files.FileExists(source))
        {
            await _dialogs.ShowErrorAsync(_localization.GetString("WIMUtil_AnswerFile_NotSaved"));
            return;
        }

        var target = _files.CombinePath(workingDirectory, AnswerFileName);
        try
        {
            await PublishAnswerFileAsync(source, target, workingDirectory);
        }
        catch (Exception ex)
        {
            await _dialogs.ShowErrorAsync(ex.Message);
            return;
        }
        Session.BuiltIntoImage = true;
        await _answerFileCheck.RecheckAfterChangeAsync(target, _validator, _dialogs, _localization, _log);
        GoTo(4);
    }

    /// <summary>
    /// The answer file's carried files go onto the media from a scratch folder (MediaPayloads), so
    /// setup finds them there; the answer file goes last, and a fault in placing them puts the media's
    /// payloads back as they were.
    /// </summary>
    private async Task PublishAnswerFileAsync(string source, string target, string workingDirectory)
    {
        var scratch = _files.CombinePath(_files.GetTempPath(), "Jaltanix", "AnswerFile-" + Guid.NewGuid().ToString("N"));
        _files.CreateDirectory(scratch);
        XDocument doc;
        using (var read = _files.OpenRead(source))
            doc = XDocument.Load(read);
        await MediaPayloads.StageAsync(_files, doc, scratch);
        var staged = _files.CombinePath(scratch, AnswerFileName);
        await AnswerFileSteps.SaveAsync(_files, staged, doc, CancellationToken.None);

        // The answer file runs the own installers it carries from where the media's $OEM$\$1 folder puts them.
        var set = (await _reader.ReadAsync(source))?.Config is { } carried
            ? ConfigFileMapper.FromFile(carried, SettingCatalog.ByFeature) : SelectionSet.Empty;
        if (OwnInstaller.StagesApps(set))
        {
            foreach (var installer in OwnInstaller.From(set))
            {
                var onMedia = _files.CombinePath([workingDirectory, "sources", "$OEM$", "$1", .. AutounattendRenderer.InstalledFrom(installer)[3..].Split('\\')]);
                _files.CreateDirectory(_files.GetDirectoryName(onMedia)!);
                _files.CopyFile(installer.FilePath, onMedia, overwrite: true);
            }
        }
        await MediaPayloads.PublishAsync(_files, staged, target, workingDirectory, scratch, CancellationToken.None);
        // Kept after a fault: a failed rollback leaves its recovery copies there.
        _files.DeleteDirectory(scratch, recursive: true);
    }

    /// <summary>What the session, the step choices and the builder's answer-file settings ask servicing to build into the image.</summary>
    internal OfflineBuildRequest BuildRequest()
    {
        var set = _selection.Current;
        return new()
        {
            WorkingDirectory = Session.WorkingDirectory!,
            Selections = set,
            // Only an image of several editions has one to choose.
            EditionIndex = Session.Editions.Count > 1 ? SelectedEdition?.Index : null,
            StagesUpdate = Updates.NeedsApply,
            Cleanup = AutounattendCleanup.Wanted(set) ? AutounattendCleanup.Options(set) : new(false, false, false, false, false),
            EnableDotNet35 = IsOn(set, "autounattend-netfx3"),
            RemoveDotNetSource = IsOn(set, "autounattend-netfx3-remove-source"),
        };
    }

    /// <summary>Whether the set has a setting on; one the catalog does not hold is off.</summary>
    private static bool IsOn(SelectionSet set, string settingId) =>
        SettingCatalog.Find(settingId) is { } setting && set.StateOf(settingId)?.Label == TwoState.OnLabel(setting.Control);

    /// <summary>Runs the choices of the edit step, then services the image.</summary>
    [RelayCommand]
    private async Task ApplyAsync()
    {
        IMediaChoice edit = Updates;
        var request = BuildRequest();
        var editPhase = edit.ServicedIn ?? ServicingPhase.Edit;
        var planned = _servicing.PhasesFor(request);
        Phases = [.. (edit.NeedsApply ? planned.Prepend(editPhase) : planned)
            .Select(phase => new ServicingPhaseUpdate(phase, ServicingPhaseState.Pending))];
        ApplyCard.IsProcessing = true;
        ApplyCard.IsComplete = ApplyCard.HasFailed = false;
        Refresh();
        try
        {
            var progress = new Progress<TaskProgressDetail>(ShowProgress);
            if (edit.NeedsApply)
            {
                SetPhase(new(editPhase, ServicingPhaseState.Running));
                var error = await edit.ApplyAsync(progress, CancellationToken.None);
                SetPhase(new(editPhase, error is null ? ServicingPhaseState.Done : ServicingPhaseState.Failed));
                if (error is not null)
                {
                    ApplyCard.HasFailed = true;
                    await _dialogs.ShowErrorAsync(error);
                    return;
                }
            }

            var result = await _servicing.ServiceAsync(request, progress, new Progress<ServicingPhaseUpdate>(SetPhase), CancellationToken.None);
            Phases = [.. Phases.Where(p => p.Phase == editPhase), .. result.Phases];
            ApplyCard.HasFailed = result.Phases.Any(p => p.State == ServicingPhaseState.Failed);
            ApplyCard.IsComplete = !ApplyCard.HasFailed;
        }
        catch (Exception ex)
        {
            _log.LogError($"Servicing the image failed: {ex.Message}", ex);
            ApplyCard.HasFailed = true;
            await _dialogs.ShowErrorAsync(ex.Message);
        }
        finally
        {
            ApplyCard.IsProcessing = false;
            StatusText = null;
            Refresh();
        }
    }

    public void RefreshUsbTargets()
    {
        var selected = SelectedUsbTarget;
        try
        {
            UsbTargets = _usb.GetCandidateTargets(IncludeUsbHardDrives);
        }
        catch (Exception ex)
        {
            // The page opens whether or not the disks can be listed.
            _log.LogWarning($"Could not list the USB drives: {ex.Message}");
            UsbTargets = [];
        }
        // A record, so the same drive listed again compares equal.
        SelectedUsbTarget = UsbTargets.Contains(selected) ? selected : UsbTargets.FirstOrDefault();
    }

    /// <summary>Erases the chosen drive, once the user agrees, and writes the working copy onto it.</summary>
    [RelayCommand]
    private async Task WriteUsbAsync()
    {
        if (SelectedUsbTarget is not { } target || Session.WorkingDirectory is not { } workingDirectory)
        {
            return;
        }
        var answer = await _dialogs.ShowConfirmationAsync(new ConfirmationRequest
        {
            Title = UsbCard.Title,
            Message = _localization.GetString("WIMUtil_Usb_Confirm", target.Model, target.SizeGigabytes.ToString("F1")),
            ConfirmButtonText = UsbCard.ButtonText ?? string.Empty,
            CancelButtonText = _localization.GetString("Button_Cancel"),
        });
        if (!answer.Confirmed)
        {
            return;
        }

        UsbCard.IsProcessing = true;
        UsbCard.IsComplete = UsbCard.HasFailed = false;
        StatusText = _localization.GetString("WIMUtil_Status_WritingUsb");
        Refresh();
        try
        {
            var progress = new Progress<TaskProgressDetail>(ShowProgress);
            // Write blocks for the whole copy.
            await Task.Run(() => _usb.Write(target, workingDirectory, BootFileReplacements.None, progress, CancellationToken.None));
            UsbCard.IsComplete = true;
        }
        catch (UsbMediaErasedException ex)
        {
            _log.LogError(ex.Message, ex);
            UsbCard.HasFailed = true;
            await _dialogs.ShowErrorAsync(_localization.GetString("WIMUtil_Usb_Erased", ex.Drive.Model, ex.InnerException?.Message));
        }
        catch (Exception ex)
        {
            _log.LogError($"Writing the USB drive failed: {ex.Message}", ex);
            UsbCard.HasFailed = true;
            await _dialogs.ShowErrorAsync(ex.Message);
        }
        finally
        {
            UsbCard.IsProcessing = false;
            StatusText = null;
            Refresh();
        }
    }

    private string PhaseTitle(ServicingPhase phase) =>
        _localization.GetString(PhaseKeys.TryGetValue(phase, out var key) ? key : Updates.ApplyTitleKey);

    private void SetPhase(ServicingPhaseUpdate update) =>
        Phases = [.. Phases.Select(p => p.Phase == update.Phase ? update : p)];

    private void ShowProgress(TaskProgressDetail detail)
    {
        StatusText = detail.StatusText ?? StatusText;
        ProgressValue = detail.IsIndeterminate ? null : detail.Progress;
    }

    /// <summary>
    /// Steps open once a working copy is loaded. The media and answer-file steps are complete when
    /// their work is on the copy; the changes and update steps, once they have been looked at and
    /// left, or the changes have been applied.
    /// </summary>
    private void Refresh()
    {
        var workingDirectory = Session.WorkingDirectory;
        var loaded = workingDirectory is not null;
        // The check may have last looked at another answer file (the builder's own, after a save).
        var report = loaded && _answerFileCheck.Subject == _files.CombinePath(workingDirectory!, AnswerFileName) ? _answerFileCheck.LastReport : null;
        foreach (var step in Steps)
        {
            step.IsAvailable = loaded || step.StepNumber == 1;
        }
        Steps[0].IsComplete = loaded;
        Steps[1].IsComplete = loaded && Reviewed(Steps[1]);
        Steps[2].IsComplete = loaded && Session.BuiltIntoImage;
        Steps[3].IsComplete = loaded && Reviewed(Steps[3]);

        Steps[0].StatusText = workingDirectory ?? _localization.GetString("WIMUtil_Status_NoIsoSelected");
        var changes = Session.Changes;
        Steps[1].StatusText = changes.RemovedApps + changes.InstalledApps + changes.Settings == 0
            ? _localization.GetString("WIMUtil_Status_NoChangesAdded")
            : _localization.GetString("WIMUtil_Changes_Summary", changes.Settings, changes.RemovedApps, changes.InstalledApps);
        Steps[2].StatusText = _localization.GetString(!Session.BuiltIntoImage ? "WIMUtil_Status_NoXmlAdded"
            : report?.Verdict == AnswerFileVerdict.WillFail ? "WIMUtil_Status_XmlInvalid"
            : "WIMUtil_Status_XmlOnMedia");

        var busy = ApplyCard.IsProcessing || UsbCard.IsProcessing;
        var canMount = loaded && _servicing.CanMountFor(workingDirectory!);
        ApplyCard.IsEnabled = canMount && !busy;
        ApplyCard.DisabledReason = loaded && !canMount ? _localization.GetString("WIMUtil_Card_Apply_CannotMount") : null;
        UsbCard.IsEnabled = loaded && SelectedUsbTarget is not null && !busy;

        bool Reviewed(WizardStepState step) => step.HasBeenExpanded && (!step.IsCurrent || ApplyCard.IsComplete);
    }
}
