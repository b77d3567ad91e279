using Jaltanix.UI.Features.Common.Models;
using System.Windows.Input;

namespace Jaltanix.UI.Features.Settings.ViewModels;

/// <summary>
/// One row of the Settings Profiles grid: a profile's display strings,
/// row-level flags and strongly typed actions.
/// </summary>
public sealed record ProfileRow(
    SettingsProfile Profile,
    string Name,
    string Description,
    string Badge,
    bool BadgeNeedsAttention,
    string FailedText,
    bool CanDelete,
    string ApplyText,
    string EditText,
    string ExportText,
    string DeleteText,
    ICommand Apply,
    ICommand Edit,
    ICommand Export,
    ICommand Delete)
{
    /// <summary>
    /// An empty Badge hides both badges. When Badge is not empty, BadgeNeedsAttention selects
    /// exactly one of the two.
    /// </summary>
    public bool ShowCleanBadge => Badge.Length > 0 && !BadgeNeedsAttention;
    public bool ShowAttentionBadge => Badge.Length > 0 && BadgeNeedsAttention;
    public bool HasDescription => Description.Length > 0;
    /// <summary>
    /// Any text, including whitespace, shows the failure line.
    /// </summary>
    public bool HasFailed => FailedText.Length > 0;
}
