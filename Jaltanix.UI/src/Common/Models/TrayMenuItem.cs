namespace Jaltanix.UI.Features.Common.Models;

/// <summary>
/// One line of the tray menu: a command with its id, a submenu when it has children, or the
/// separator.
/// </summary>
public sealed record TrayMenuItem(
    string Text,
    int Id = -1,
    bool Checked = false,
    bool Enabled = true,
    IReadOnlyList<TrayMenuItem>? Children = null)
{
    public static TrayMenuItem Separator { get; } = new(string.Empty);
}
