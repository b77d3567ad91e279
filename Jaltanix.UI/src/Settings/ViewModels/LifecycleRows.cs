using System.Windows.Input;

namespace Jaltanix.UI.Features.Settings.ViewModels;

/// <summary>
/// A scheduled task's typed row: its title, the detail line, the primary
/// action with its label, an optional secondary action, and the row's
/// opacity.
/// Equality is STRUCTURAL: two rows with the same content compare equal.
/// </summary>
public sealed record TaskRow(
    string Title,
    string Detail,
    string PrimaryText,
    ICommand Primary,
    string SecondaryText = "",
    ICommand Secondary = null,
    double Opacity = 1d)
{
    /// <summary>True when the row carries a primary action.</summary>
    public bool HasPrimary => Primary != null;

    /// <summary>
    /// True when the row carries a secondary action. Secondary defaults to null, so a row built
    /// with only the primary arguments reports false here and SecondaryText keeps its default;
    /// check this flag rather than the label to decide whether the second action exists.
    /// </summary>
    public bool HasSecondary => Secondary != null;
}

/// <summary>
/// One mode's settings stack: the shared ViewModel plus whether the whole
/// stack is interactive.
/// </summary>
public sealed record ModeRow(SettingsViewModel Vm, bool Enabled);

/// <summary>
/// The one-line placeholder shown when a status list has nothing to
/// report, with the label and command of its action.
/// </summary>
public sealed record EmptyListRow(
    string Message,
    string ActionText,
    System.Windows.Input.ICommand Action);

/// <summary>Folder protection's healthy state: its one message line.</summary>
public sealed record FolderSafeRow(string Message);

/// <summary>Folder protection's problem state: the message plus the label
/// and command of the action valid now.</summary>
public sealed record FolderUnsafeRow(
    string Message,
    string ActionText,
    System.Windows.Input.ICommand Action);
