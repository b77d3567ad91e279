using CommunityToolkit.Mvvm.ComponentModel;

namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>
/// Represents a display option in a combo box with metadata for badges and tooltips.
/// </summary>
public partial class ComboBoxDisplayOption : ObservableObject
{
    /// <summary>
    /// Only display text is observable; Value, Description and Tag are set once here and cannot
    /// change later.
    /// </summary>
    public ComboBoxDisplayOption(string displayText, object value, string? description = null, object? tag = null)
    {
        // Writes the backing field directly, so no change notification is raised while the object
        // is still being built.
        _displayText = displayText;
        Value = value;
        Description = description;
        Tag = tag;
    }

    /// <summary>Display text shown in the combo box</summary>
    [ObservableProperty]
    private string _displayText;

    /// <summary>The underlying value this option represents</summary>
    public object Value { get; }

    /// <summary>Optional description/tooltip text</summary>
    public string? Description { get; }

    /// <summary>Optional tag for additional metadata</summary>
    public object? Tag { get; }

    /// <summary>Whether this option is recommended by Jaltanix</summary>
    public bool IsRecommended { get; set; }

    /// <summary>Whether this option is the Windows default</summary>
    public bool IsDefault { get; set; }

    /// <summary>Whether this option reflects the user's own preference rather than
    /// a technical/recommended setting.</summary>
    public bool IsSubjectivePreference { get; set; }

    /// <summary>Whether to show the availability status badge for this item</summary>
    public bool ShowsStatus { get; set; }

    /// <summary>Whether this item has been detected on the system</summary>
    public bool ExistsOnSystem { get; set; }

    /// <summary>Status tooltip text override</summary>
    public string? StatusTooltip { get; set; }

    /// <summary>Whether this item is currently the active/selected configuration in Windows</summary>
    public bool IsActive { get; set; }

    /// <summary>Optional custom text for the active badge</summary>
    public string? ActiveBadgeText { get; set; }

    /// <summary>Whether this item can be deleted by the user</summary>
    public bool CanDelete { get; set; }

    /// <summary>Tooltip text for the delete button</summary>
    public string? DeleteTooltip { get; set; }

    /// <summary>
    /// Returns the current display text so that a plain text view of the item shows the same text
    /// as the dropdown.
    /// </summary>
    public override string ToString() => DisplayText;
}
