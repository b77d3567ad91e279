namespace Jaltanix.Core.Features.Common.Models;

/// <summary>A yes/no question. Empty button texts fall back to the dialog's own OK and Cancel.</summary>
public sealed record ConfirmationRequest
{
    public string Title { get; init; } = string.Empty;
    public string Message { get; init; } = string.Empty;
    public string ConfirmButtonText { get; init; } = string.Empty;
    public string CancelButtonText { get; init; } = string.Empty;
}

public sealed record ConfirmationResult(bool Confirmed);

/// <summary>The answer to a summary dialog; the checkbox counts whichever button closed it.</summary>
public sealed record SummaryResult(bool Confirmed, bool CheckboxChecked);
