using Jaltanix.UI.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Models;
using Jaltanix.UI.Features.Common.Services;
using Jaltanix.UI.Helpers;
using Xunit;

namespace Jaltanix.Tests.UI;

public class ProfileLaunchTests
{
    [Fact]
    public async Task A_profile_start_with_an_unknown_name_reports_it_and_applies_nothing()
    {
        var world = new ProfileWorld();
        var icon = new NotingTrayIcon();
        // Only the profiles, the preferences, the strings, the log and the icon take part in this start.
        var tray = new TrayController(icon, world.Preferences, world.Localization, null!, null!, world.Profiles,
            null!, null!, world.Log, null!, null!, null!);

        await tray.RunBackgroundLaunchAsync(LaunchOptions.None with { Profile = "Nope" });

        Assert.Equal("Profiles_NotFound_Message:Nope", Assert.Single(icon.Notifications));
        Assert.Empty(world.Execution.Applied);
        Assert.Null(world.Profiles.ActiveProfileId);
    }

    private sealed class NotingTrayIcon : ISystemTrayIcon
    {
        internal readonly List<string> Notifications = [];
        public event EventHandler? Invoked { add { } remove { } }
        public event EventHandler? NotificationClicked { add { } remove { } }
        public event EventHandler<int>? MenuItemInvoked { add { } remove { } }
        public void Attach(nint hwnd) { }
        public void Show(string tooltip) { }
        public void Hide() { }
        public void ShowNotification(string title, string message) => Notifications.Add(message);
        public void SetBadge(TrayBadge badge, string tooltip) { }
        public void SetMenu(IReadOnlyList<TrayMenuItem> items) { }
        public void SetMenuTheme(TrayMenuTheme theme) { }
        public void Dispose() { }
    }
}
