/*
 * Turns the review service's counts and decisions into the review bar's texts, its enabled states
 * and its three commands. Every change of review mode or decisions sends a blanket property
 * notification and re-queries both gated commands. The apply command is allowed only when
 * something was imported and every item is decided; accept-all is allowed while any item is
 * undecided. Cancelling asks for confirmation before the service leaves review mode.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.UI.ViewModels;

/// <summary>
/// The review bar, while an imported config is gone through: how far the review is, accepting what
/// is left, applying once every setting is decided, and leaving without applying.
/// </summary>
public sealed partial class ReviewModeBarViewModel : ObservableObject
{
    private readonly IConfigReviewModeService _review;
    private readonly IDialogService _dialogs;
    private readonly ILocalizationService _localization;

    public ReviewModeBarViewModel(IConfigReviewModeService review, IDialogService dialogs, ILocalizationService localization)
    {
        _review = review;
        _dialogs = dialogs;
        _localization = localization;
        _review.ReviewModeChanged += (_, _) => Refresh();
        _review.DecisionsChanged += (_, _) => Refresh();
    }

    private void Refresh()
    {
        // An empty property name tells bindings that every property may have changed, because all
        // values derive from the service's counts.
        OnPropertyChanged(string.Empty);
        // A command's CanExecute is not re-read on property notifications, so both gated commands
        // are told explicitly.
        ApplyReviewedConfigCommand.NotifyCanExecuteChanged();
        AcceptAllRemainingCommand.NotifyCanExecuteChanged();
    }

    public string ReviewModeTitleText => _localization.GetString("Review_Mode_Title");
    public string ReviewModeDescriptionText => _localization.GetString("Review_Mode_Description");
    public string ReviewModeAcceptAllRemainingText => _localization.GetString("Review_Mode_AcceptAllRemaining");
    public string ReviewModeCancelButtonText => _localization.GetString("Button_Cancel");
    public string ReviewModeApplyButtonText => _localization.GetString("Review_Mode_Apply_Button");

    /// <summary>
    /// With 0 items the status reads "no items". With 5 items all matching it reads "all match".
    /// Otherwise the format gets reviewed and total, for example 3 and 5.
    /// </summary>
    public string ReviewModeStatusText =>
        _review.TotalCount == 0 ? _localization.GetString("Review_Mode_Status_NoItems")
        : _review.MatchingCount == _review.TotalCount ? _localization.GetString("Review_Mode_Status_AllMatch")
        : _localization.GetString("Review_Mode_Status_Format", _review.ReviewedCount, _review.TotalCount);

    /// <summary>The settings set aside as not for this PC, one per line; no tooltip when there are none.</summary>
    public string? ReviewModeSetAsideDetail =>
        _review.SetAsideNames.Count > 0 ? string.Join(Environment.NewLine, _review.SetAsideNames) : null;

    /// <summary>
    /// This is false once everything is reviewed, and also when there are no items at all, because
    /// 0 is not less than 0.
    /// </summary>
    public bool CanAcceptAllRemaining => _review.ReviewedCount < _review.TotalCount;

    /// <summary>The config applies once every setting in it is decided.</summary>
    public bool CanApplyReviewedConfig => _review.TotalCount > 0 && _review.ReviewedCount == _review.TotalCount;

    /// <summary>
    /// The tooltip explaining the block is shown only while applying is not allowed.
    /// </summary>
    public string? ReviewModeApplyBlockedTooltip =>
        CanApplyReviewedConfig ? null : _localization.GetString("Review_Mode_Apply_Blocked_Tooltip");

    [RelayCommand(CanExecute = nameof(CanApplyReviewedConfig))]
    private Task ApplyReviewedConfigAsync() => _review.ApplyReviewedConfigAsync();

    [RelayCommand(CanExecute = nameof(CanAcceptAllRemaining))]
    private void AcceptAllRemaining() => _review.AcceptAllRemaining();

    [RelayCommand]
    private async Task CancelReviewModeAsync()
    {
        // Declining leaves the review running, with its decisions unchanged.
        var answer = await _dialogs.ShowConfirmationAsync(new ConfirmationRequest
        {
            Title = _localization.GetString("Review_Mode_Cancel_Confirmation_Title"),
            Message = _localization.GetString("Review_Mode_Cancel_Confirmation"),
        });
        if (answer.Confirmed)
            _review.ExitReviewMode();
    }
}
