using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using FluentIcons.Common;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.WimUtil.Interfaces;
using Jaltanix.Core.Features.WimUtil.Models;
using Jaltanix.UI.Features.SoftwareApps.ViewModels;
using Jaltanix.UI.Features.WimUtil.Models;

namespace Jaltanix.UI.Features.WimUtil.ViewModels;

/// <summary>
/// Drives expander 4 - Updates: whether to stage and install the cumulative servicing
/// update matching the mounted media's build.
/// </summary>
public partial class WimStep4UpdatesViewModel : ObservableObject, IMediaChoice
{
    private readonly IWimCustomizationService _wimCustomizationService;
    private readonly ILocalizationService _localizationService;
    private readonly ILogService _logService;
    private readonly IWindowsUpdateListService _updateListService;
    private readonly IWindowsUpdateStager _updateStager;

    /// <summary>
    /// The Windows update microsoft has published for the mounted image.
    /// </summary>
    private WindowsUpdate? _offer;

    /// <summary>
    /// Bumped on every lookup so a result that arrives after a newer lookup has started
    /// is dropped rather than written over it.
    /// </summary>
    private int _lookupVersion;

    /// <summary>
    /// True while the catalog lookup is in flight. No description is shown until it
    /// finishes, so the searching message is not immediately replaced by a result or an
    /// error.
    /// </summary>
    private bool _isLookingUp;

    /// <summary>
    /// True when the update has been banked into the working WIM, so the media's own
    /// history is the source of truth rather than the Add Update toggle.
    /// </summary>
    private bool _updateOnMedia;

    /// <summary>
    /// The working directory of the current session, used to find a staged update after
    /// a project is reopened at the edit step.
    /// </summary>
    public string WorkingDirectory
    {
        get;
        set
        {
            if (field == value)
            {
                return;
            }

            field = value;

            // A new working directory is new media : nothing is staged until it is asked for.
            _updateOnMedia = false;

            // _offer is not cleared here; it is replaced by the next SetMediaAsync call.
            AddUpdate = false;
        }
    } = string.Empty;

    /// <summary>
    /// Whether the media is an install image. Only changes the description.
    /// </summary>
    public bool IsBuiltIntoImage
    {
        get;
        set
        {
            if (field == value)
            {
                return;
            }

            field = value;
            // While a lookup is running the searching message stays until the result arrives.
            if (!_isLookingUp)
            {
                ShowDescription();
            }
        }
    }

    /// <summary>
    /// Whether the update should be staged into the media.
    /// </summary>
    [ObservableProperty]
    public partial bool AddUpdate { get; set; }

    /// <summary>
    /// Describes the update offered for the mounted media or, once it has been staged,
    /// that it is there.
    /// </summary>
    [ObservableProperty]
    public partial string UpdateDescription { get; set; }

    /// <summary>
    /// True once there is an update - offered for the mounted media or already staged into
    /// the working directory - so AddUpdate can be turned on. With neither, there is
    /// nothing to stage, banked or not.
    /// </summary>
    [ObservableProperty]
    public partial bool CanAddUpdate { get; private set; }

    public string ApplyTitleKey => "WIMUtil_Build_PrepareUpdate";

    public Icon ApplyIcon => Icon.ArrowDownload;

    public ServicingPhase? ServicedIn => ServicingPhase.Edit;

    /// <summary>
    /// True when AddUpdate is on, the update has not been banked into the media yet, and
    /// an update has been offered for it. Such an update is downloaded, verified and
    /// staged by ApplyAsync.
    /// </summary>
    public bool NeedsApply => AddUpdate && !_updateOnMedia && _offer is not null;

    public WimStep4UpdatesViewModel(
        IWimCustomizationService wimCustomizationService,
        ILocalizationService localizationService,
        ILogService logService,
        IWindowsUpdateListService updateListService,
        IWindowsUpdateStager updateStager)
    {
        _wimCustomizationService = wimCustomizationService;
        _localizationService = localizationService;
        _logService = logService;
        _updateListService = updateListService;
        _updateStager = updateStager;
        UpdateDescription = _localizationService.GetString("WIMUtil_Card_AddUpdate_Description_None");
    }

    /// <summary>
    /// Finds the Windows update microsoft has published for the mounted image and shows
    /// it. When an update is already staged into the media, that stands in for the
    /// catalog's answer ; see ShowUpdateState.
    /// </summary>
    public async Task SetMediaAsync(ImageFormatInfo? media)
    {
        // The version is taken before any await, so a lookup that finishes after a newer
        // SetMediaAsync call sees a mismatch and leaves that call's state alone.
        var version = ++_lookupVersion;
        // An older lookup's finally only clears the flag while it is still current, so a new call
        // must clear it itself. Otherwise the early return below would call ShowUpdateState with
        // the flag still set and nothing would be shown.
        _isLookingUp = false;
        _offer = null;

        // Without a usable build - a blank page, or a build the edit could not parse - or
        // an architecture with nothing to offer, there is nothing to look up.
        if (media is null || media.Build <= 0 || media.Architecture is not ("x64" or "arm64"))
        {
            ShowUpdateState();
            return;
        }

        _isLookingUp = true;
        // Cleared while searching so AddUpdate cannot be turned on against an offer that is about
        // to be replaced.
        CanAddUpdate = false;
        UpdateDescription = _localizationService.GetString("WIMUtil_Card_AddUpdate_Description_Looking");

        WindowsUpdate? offer;
        try
        {
            // If the lookup throws, the exception goes to the caller after the finally, and _offer
            // stays null.
            offer = await _updateListService.FindUpdateAsync(media.Build, media.Ubr, media.Architecture);
        }
        finally
        {
            // No longer looking for media that is no longer mounted.
            if (version == _lookupVersion)
            {
                _isLookingUp = false;
            }
        }

        // A stale result is dropped without touching _offer or the description, which belong to
        // the newer lookup.
        if (version != _lookupVersion)
        {
            return;
        }

        _offer = offer;
        ShowUpdateState();
    }

    /// <summary>
    /// Shows the update for the media now mounted : the offer, or that it is there.
    /// </summary>
    public void ShowUpdateState()
    {
        if (_isLookingUp)
        {
            return;
        }

        // With no working directory there is nothing to check, so the media is treated as not
        // staged.
        var isStaged = !string.IsNullOrEmpty(WorkingDirectory)
                       && _updateStager.IsStaged(WorkingDirectory);

        // An update already staged into the working directory is the starting point.
        if (isStaged)
        {
            _updateOnMedia = true;
            AddUpdate = true;
        }
        else if (_updateOnMedia || _offer is null)
        {
            // Unticked until it is wanted.
            _updateOnMedia = false;
            AddUpdate = false;
        }

        // A staged update keeps the toggle enabled even when the catalog offered nothing.
        CanAddUpdate = _offer is not null || _updateOnMedia;

        ShowDescription();
    }

    /// <summary>
    /// Describes whether the update is on the media, or offered for the mounted media.
    /// </summary>
    public void ShowDescription()
    {
        if (_updateOnMedia)
        {
            // Carried into the media by a staged update - the offer, if any, is redundant
            // once it is banked.
            var stagedKey = IsBuiltIntoImage
                ? "WIMUtil_Card_AddUpdate_Description_Staged_Image"
                : "WIMUtil_Card_AddUpdate_Description_Staged";
            UpdateDescription = _localizationService.GetString(stagedKey);
            return;
        }

        var offer = _offer;
        if (offer is not null)
        {
            var offerKey = IsBuiltIntoImage
                ? "WIMUtil_Card_AddUpdate_Description_Offer_Image"
                : "WIMUtil_Card_AddUpdate_Description_Offer";
            // The arguments are the KB, the release date as a short date in the current culture,
            // and the download size.
            UpdateDescription = _localizationService.GetString(
                offerKey,
                offer.Kb,
                offer.ReleaseDate.ToString("d", CultureInfo.CurrentCulture),
                AppItemViewModel.FormatSize(offer.DownloadBytes));
            return;
        }

        UpdateDescription = _localizationService.GetString("WIMUtil_Card_AddUpdate_Description_None");
    }

    /// <summary>
    /// Stages the update offered for the media and records its install step. Returns an
    /// error message, or null on success or when there is nothing to stage.
    /// </summary>
    public async Task<string?> ApplyAsync(
        IProgress<TaskProgressDetail>? progress,
        CancellationToken cancellationToken)
    {
        // Nothing to do until an update has been offered for the mounted media.
        var offer = _offer;
        // Only the offer is checked here. AddUpdate and whether the update is already on the media
        // are covered by NeedsApply.
        if (offer is null)
        {
            return null;
        }

        try
        {
            var stageResult = await _updateStager.StageAsync(WorkingDirectory, offer, progress, cancellationToken);

            // Any result other than the three named ones, including values added later, is
            // reported as a download failure.
            var stageFailure = stageResult switch
            {
                UpdateStageResult.Staged => null,
                UpdateStageResult.HashMismatch => _localizationService.GetString("WIMUtil_Msg_UpdateHashMismatch"),
                UpdateStageResult.SignatureFailed => _localizationService.GetString("WIMUtil_Msg_UpdateSignatureInvalid"),
                _ => _localizationService.GetString("WIMUtil_Msg_UpdateDownloadFailed")
            };

            if (stageFailure is not null)
            {
                return stageFailure;
            }

            // The install step is recorded only after staging succeeded. _updateOnMedia is set
            // after both steps, so NeedsApply stays true if either one fails.
            await _wimCustomizationService.EnsureUpdateInstallStepAsync(WorkingDirectory, cancellationToken);
            _updateOnMedia = true;

            ShowDescription();
            return null;
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            _logService.LogError($"Error adding the Windows update: {ex.Message}", ex);
            return _localizationService.GetString("WIMUtil_Msg_UpdateError", ex.Message);
        }
    }
}
