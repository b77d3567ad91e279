namespace Jaltanix.UI.Features.SoftwareApps.Models;

/// <summary>How an app list is ordered; the first, the default, puts installed apps first.</summary>
public enum AppSortMode
{
    InstalledFirst,
    NameAsc,
    NameDesc,
}
