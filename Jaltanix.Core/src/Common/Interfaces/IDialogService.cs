using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>Modal dialogs over the main window, one at a time.</summary>
public interface IDialogService
{
    Task<ConfirmationResult> ShowConfirmationAsync(ConfirmationRequest request);

    Task ShowInformationAsync(string message, string title);

    Task ShowErrorAsync(string message);

    /// <summary>Shows a summary that only informs: it is closed, never confirmed.</summary>
    Task ShowSummaryAsync(SummaryRequest request);

    /// <summary>Shows a summary with its confirm button and checkbox, and reports both.</summary>
    Task<SummaryResult> AskSummaryAsync(SummaryRequest request);
}
