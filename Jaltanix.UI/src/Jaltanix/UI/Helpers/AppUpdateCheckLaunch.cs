namespace Jaltanix.UI.Helpers;

/// <summary>The kind of app-update check a --check-app-updates start asks for.</summary>
public enum AppUpdateCheckLaunch
{
    /// <summary>The tray's timer: a background check.</summary>
    Scheduled,
    /// <summary>Asked for from the tray menu.</summary>
    Manual,
    /// <summary>Check, then install what was found.</summary>
    Install,
}
