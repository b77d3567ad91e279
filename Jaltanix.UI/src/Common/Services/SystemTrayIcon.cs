using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Models;
using Jaltanix.UI.Features.Common.Utilities;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.UI.Controls;
using Windows.Win32.UI.Shell;
using Windows.Win32.UI.WindowsAndMessaging;

namespace Jaltanix.UI.Features.Common.Services;

/// <summary>
/// The notification-area icon on Shell_NotifyIcon. Its messages arrive through a subclass of
/// the window it is attached to, so every call and every event happens on that window's thread.
/// </summary>
public sealed unsafe class SystemTrayIcon(ILogService logService) : ISystemTrayIcon
{
    private const uint IconId = 1;
    private const nuint SubclassId = 1;
    private const uint CallbackMessage = WindowMessages.WM_APP + 1;

    private HWND _hwnd;
    private SUBCLASSPROC? _subclassProc;
    private bool _shown;
    private string _tooltip = string.Empty;
    private HICON _plainIcon;
    private HICON _icon;
    private readonly Dictionary<TrayBadge, HICON> _badgeIcons = [];
    private IReadOnlyList<TrayMenuItem> _menu = [];

    public event EventHandler? Invoked;
    public event EventHandler? NotificationClicked;
    public event EventHandler<int>? MenuItemInvoked;

    public void Attach(nint hwnd)
    {
        _hwnd = (HWND)hwnd;
        // Kept in a field: Windows calls it for as long as the subclass is installed.
        _subclassProc = WindowProc;
        PInvoke.SetWindowSubclass(_hwnd, _subclassProc, SubclassId, 0);
        _icon = _plainIcon = LoadPlainIcon();
    }

    public void Show(string tooltip)
    {
        _tooltip = tooltip;
        if (_shown)
        {
            Update(NOTIFY_ICON_DATA_FLAGS.NIF_ICON | NOTIFY_ICON_DATA_FLAGS.NIF_TIP | NOTIFY_ICON_DATA_FLAGS.NIF_SHOWTIP);
            return;
        }

        var data = Data(NOTIFY_ICON_DATA_FLAGS.NIF_MESSAGE | NOTIFY_ICON_DATA_FLAGS.NIF_ICON
            | NOTIFY_ICON_DATA_FLAGS.NIF_TIP | NOTIFY_ICON_DATA_FLAGS.NIF_SHOWTIP);
        if (!PInvoke.Shell_NotifyIcon(NOTIFY_ICON_MESSAGE.NIM_ADD, &data))
        {
            logService.LogWarning("Could not add the tray icon");
            return;
        }
        _shown = true;
        // Version 4 sends the menu as WM_CONTEXTMENU with its position, and keyboard choices as
        // NIN_KEYSELECT.
        data.Anonymous.uVersion = 4;
        PInvoke.Shell_NotifyIcon(NOTIFY_ICON_MESSAGE.NIM_SETVERSION, &data);
    }

    public void Hide()
    {
        if (!_shown)
            return;
        var data = Data(0);
        PInvoke.Shell_NotifyIcon(NOTIFY_ICON_MESSAGE.NIM_DELETE, &data);
        _shown = false;
    }

    public void ShowNotification(string title, string message)
    {
        if (!_shown)
            return;
        var data = Data(NOTIFY_ICON_DATA_FLAGS.NIF_INFO);
        Copy(title, data.szInfoTitle);
        Copy(message, data.szInfo);
        data.dwInfoFlags = NOTIFY_ICON_INFOTIP_FLAGS.NIIF_INFO;
        PInvoke.Shell_NotifyIcon(NOTIFY_ICON_MESSAGE.NIM_MODIFY, &data);
    }

    public void SetBadge(TrayBadge badge, string tooltip)
    {
        _tooltip = tooltip;
        if (_plainIcon.IsNull)
            return;
        if (badge == TrayBadge.None)
            _icon = _plainIcon;
        else if (!_badgeIcons.TryGetValue(badge, out _icon))
            _icon = _badgeIcons[badge] = WithBadge(_plainIcon, badge);
        if (_shown)
            Update(NOTIFY_ICON_DATA_FLAGS.NIF_ICON | NOTIFY_ICON_DATA_FLAGS.NIF_TIP | NOTIFY_ICON_DATA_FLAGS.NIF_SHOWTIP);
    }

    public void SetMenu(IReadOnlyList<TrayMenuItem> items) => _menu = items;

    /// <summary>The popup menu follows the process's app mode; System lets it follow Windows' own setting.</summary>
    public void SetMenuTheme(TrayMenuTheme theme)
    {
        PInvoke.SetPreferredAppMode(theme switch
        {
            TrayMenuTheme.Dark => PreferredAppMode.ForceDark,
            TrayMenuTheme.Light => PreferredAppMode.ForceLight,
            _ => PreferredAppMode.AllowDark,
        });
        PInvoke.FlushMenuThemes();
    }

    public void Dispose()
    {
        Hide();
        if (_subclassProc is not null)
            PInvoke.RemoveWindowSubclass(_hwnd, _subclassProc, SubclassId);
        // A badge that could not be drawn is the plain icon itself, so each is destroyed once.
        foreach (var icon in _badgeIcons.Values.Append(_plainIcon).Distinct())
            PInvoke.DestroyIcon(icon);
        _badgeIcons.Clear();
    }

    private LRESULT WindowProc(HWND hwnd, uint message, WPARAM wParam, LPARAM lParam, nuint subclassId, nuint refData)
    {
        if (message != CallbackMessage)
            return PInvoke.DefSubclassProc(hwnd, message, wParam, lParam);

        // Version 4: the event is the low word of lParam; wParam holds the menu's anchor point.
        switch ((uint)(lParam.Value & 0xFFFF))
        {
            case WindowMessages.WM_LBUTTONDBLCLK or WindowMessages.NIN_KEYSELECT:
                Invoked?.Invoke(this, EventArgs.Empty);
                break;
            case WindowMessages.NIN_BALLOONUSERCLICK:
                NotificationClicked?.Invoke(this, EventArgs.Empty);
                break;
            case WindowMessages.WM_CONTEXTMENU:
                ShowMenu((short)(wParam.Value & 0xFFFF), (short)((wParam.Value >> 16) & 0xFFFF));
                break;
        }
        return 0;
    }

    private void ShowMenu(int x, int y)
    {
        // Native ids are positions in this list plus one, because 0 means nothing was chosen.
        List<int> ids = [];
        var menu = BuildMenu(_menu, ids);
        // Without the foreground the menu would not close when clicked away from; the posted
        // message lets it close properly (both as the TrackPopupMenu documentation asks).
        PInvoke.SetForegroundWindow(_hwnd);
        var chosen = (int)PInvoke.TrackPopupMenuEx(menu,
            TRACK_POPUP_MENU_FLAGS.TPM_RETURNCMD | TRACK_POPUP_MENU_FLAGS.TPM_RIGHTBUTTON, x, y, _hwnd, null);
        PInvoke.PostMessage(_hwnd, WindowMessages.WM_NULL, default, default);
        PInvoke.DestroyMenu(menu);
        if (chosen > 0)
            MenuItemInvoked?.Invoke(this, ids[chosen - 1]);
    }

    private static HMENU BuildMenu(IReadOnlyList<TrayMenuItem> items, List<int> ids)
    {
        var menu = PInvoke.CreatePopupMenu();
        foreach (var item in items)
        {
            if (item == TrayMenuItem.Separator)
            {
                PInvoke.AppendMenu(menu, MENU_ITEM_FLAGS.MF_SEPARATOR, 0, (string?)null);
            }
            else if (item.Children is { } children)
            {
                // An empty submenu is shown greyed rather than opening onto nothing.
                PInvoke.AppendMenu(menu, MENU_ITEM_FLAGS.MF_POPUP | (children.Count == 0 ? MENU_ITEM_FLAGS.MF_GRAYED : 0),
                    (nuint)(nint)BuildMenu(children, ids), item.Text);
            }
            else
            {
                ids.Add(item.Id);
                PInvoke.AppendMenu(menu, (item.Checked ? MENU_ITEM_FLAGS.MF_CHECKED : 0)
                    | (item.Enabled ? 0 : MENU_ITEM_FLAGS.MF_GRAYED), (nuint)ids.Count, item.Text);
            }
        }
        return menu;
    }

    private void Update(NOTIFY_ICON_DATA_FLAGS flags)
    {
        var data = Data(flags);
        PInvoke.Shell_NotifyIcon(NOTIFY_ICON_MESSAGE.NIM_MODIFY, &data);
    }

    private NOTIFYICONDATAW Data(NOTIFY_ICON_DATA_FLAGS flags)
    {
        var data = new NOTIFYICONDATAW
        {
            cbSize = (uint)sizeof(NOTIFYICONDATAW),
            hWnd = _hwnd,
            uID = IconId,
            uFlags = flags,
            uCallbackMessage = CallbackMessage,
            hIcon = _icon,
        };
        Copy(_tooltip, data.szTip);
        return data;
    }

    /// <summary>Cut to leave room for the closing null the shell expects.</summary>
    private static void Copy(string text, Span<char> field) =>
        text.AsSpan(0, Math.Min(text.Length, field.Length - 1)).CopyTo(field);

    /// <summary>The program's own icon, or the system's application icon when the file has none.</summary>
    private static HICON LoadPlainIcon()
    {
        HICON icon;
        fixed (char* path = Environment.ProcessPath)
        {
            if (PInvoke.ExtractIconEx(path, 0, null, &icon, 1) == 1 && !icon.IsNull)
                return icon;
        }
        return PInvoke.CopyIcon(PInvoke.LoadIcon(default, PInvoke.IDI_APPLICATION));
    }

    /// <summary>
    /// A copy of the icon with a filled dot in its lower right corner, in the badge's color. The
    /// dot is written into the icon's 32-bit pixels, opaque, so the icon's alpha draws it.
    /// </summary>
    private static HICON WithBadge(HICON plain, TrayBadge badge)
    {
        ICONINFO info;
        if (!PInvoke.GetIconInfo(plain, &info))
            return plain;
        try
        {
            BITMAP bitmap;
            PInvoke.GetObject(info.hbmColor, sizeof(BITMAP), &bitmap);
            int width = bitmap.bmWidth, height = bitmap.bmHeight;
            var pixels = new uint[width * height];
            var header = new BITMAPINFO
            {
                bmiHeader = new BITMAPINFOHEADER
                {
                    biSize = (uint)sizeof(BITMAPINFOHEADER),
                    biWidth = width,
                    biHeight = -height,
                    biPlanes = 1,
                    biBitCount = 32,
                },
            };
            var dc = PInvoke.GetDC(HWND.Null);
            fixed (uint* bits = pixels)
                PInvoke.GetDIBits(dc, info.hbmColor, 0, (uint)height, bits, &header, DIB_USAGE.DIB_RGB_COLORS);
            PInvoke.ReleaseDC(HWND.Null, dc);

            // ARGB: red for attention, blue for a new Jaltanix, green for app updates.
            var color = badge switch
            {
                TrayBadge.Attention => 0xFFE81123u,
                TrayBadge.JaltanixUpdate => 0xFF0078D4u,
                _ => 0xFF107C10u,
            };
            var radius = width * 0.22;
            double cx = width - radius - 0.5, cy = height - radius - 0.5;
            for (var y = 0; y < height; y++)
                for (var x = 0; x < width; x++)
                    if ((x - cx) * (x - cx) + (y - cy) * (y - cy) <= radius * radius)
                        pixels[y * width + x] = color;

            ICONINFO badged = info;
            fixed (uint* bits = pixels)
                badged.hbmColor = PInvoke.CreateBitmap(width, height, 1, 32, bits);
            var icon = PInvoke.CreateIconIndirect(&badged);
            PInvoke.DeleteObject(badged.hbmColor);
            return icon.IsNull ? plain : icon;
        }
        finally
        {
            PInvoke.DeleteObject(info.hbmColor);
            PInvoke.DeleteObject(info.hbmMask);
        }
    }
}
