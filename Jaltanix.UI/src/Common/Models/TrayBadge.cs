namespace Jaltanix.UI.Features.Common.Models;

/// <summary>The mark drawn on the tray icon, one per kind of waiting news.</summary>
public enum TrayBadge
{
    None,
    Attention,
    JaltanixUpdate,
    AppUpdates,
}

/// <summary>The theme the tray menu is drawn in.</summary>
public enum TrayMenuTheme
{
    System,
    Light,
    Dark,
}
