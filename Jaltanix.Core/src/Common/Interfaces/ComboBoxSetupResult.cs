using System.Collections.ObjectModel;

namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>
/// Result of setting up a combo box (dropdown) for a setting.
/// </summary>
public class ComboBoxSetupResult
{
    /// <summary>
    /// Starts empty rather than null, so callers can add options or bind it without a null check
    /// even when setup fails.
    /// </summary>
    public ObservableCollection<ComboBoxDisplayOption> Options { get; set; } = new();
    /// <summary>
    /// Typed as object so that it can hold the Value of any option in Options, whatever its type.
    /// </summary>
    public object? SelectedValue { get; set; }
    /// <summary>
    /// Leaving this false marks setup as failed, and ErrorMessage then holds the reason if one was
    /// set.
    /// </summary>
    public bool Success { get; set; }
    public string? ErrorMessage { get; set; }
}
