using Jaltanix.UI.Features.Common.Models;

namespace Jaltanix.UI.Features.Common.Interfaces;

/// <summary>The program's icon in the notification area, with its menu and balloons.</summary>
public interface ISystemTrayIcon : IDisposable
{
    /// <summary>The icon was double-clicked or chosen with the keyboard.</summary>
    event EventHandler? Invoked;

    event EventHandler? NotificationClicked;

    /// <summary>A menu item was chosen; the argument is its <see cref="TrayMenuItem.Id"/>.</summary>
    event EventHandler<int>? MenuItemInvoked;

    /// <summary>The window whose messages the icon arrives by; called once, before anything else.</summary>
    void Attach(nint hwnd);

    void Show(string tooltip);

    void Hide();

    /// <summary>A balloon from the icon; shown only while the icon is.</summary>
    void ShowNotification(string title, string message);

    void SetBadge(TrayBadge badge, string tooltip);

    /// <summary>The menu the next right-click opens.</summary>
    void SetMenu(IReadOnlyList<TrayMenuItem> items);

    void SetMenuTheme(TrayMenuTheme theme);
}
