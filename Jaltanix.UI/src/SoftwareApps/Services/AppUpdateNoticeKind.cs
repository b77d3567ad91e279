namespace Jaltanix.UI.Features.SoftwareApps.Services;

/// <summary>What an app-update notice says.</summary>
public enum AppUpdateNoticeKind
{
    CheckFailed,
    Available,
    UpToDate,
    Installed,
}
