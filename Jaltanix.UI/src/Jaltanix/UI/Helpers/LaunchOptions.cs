using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.UI.Helpers;

public sealed partial record LaunchOptions(IReadOnlyList<string> InstallApps, string? InstallFolder, string? ConfigFile)
{
    /// <summary>
    /// The result of a command line that failed to parse: nothing to install, no config, and every
    /// switch off.
    /// </summary>
    public static LaunchOptions None { get; } = new([], null, null);

    public bool StartInTray { get; init; }
    public bool Diagnostics { get; init; }
    public bool ExitFromTray { get; init; }
    public bool Maintain { get; init; }
    /// <summary>
    /// True only when --maintain is the sole job. With the tray or a background job, maintenance
    /// runs first and the process carries on.
    /// </summary>
    public bool MaintainsAlone => Maintain && !StartInTray && !RunsInBackground;
    /// <summary>A saved profile to switch to, by name.</summary>
    public string? Profile { get; init; }
    /// <summary>Re-apply the active profile.</summary>
    public bool ReapplyProfile { get; init; }
    /// <summary>Either switches or re-applies a profile.</summary>
    public bool SwitchesProfile => Profile is not null || ReapplyProfile;
    /// <summary>Check for app updates in the background.</summary>
    public AppUpdateCheckLaunch? CheckAppUpdates { get; init; }
    /// <summary>Starts without a window: in the tray or on a background job.</summary>
    public bool StartsHidden => StartInTray || RunsInBackground;
    /// <summary>Tray start with no background job, install or config to run, so this process may host the tray.</summary>
    public bool RunsTrayHost => StartInTray && !RunsInBackground && !InstallsApps && ConfigFile is null;
    /// <summary>How to install the apps, as the answer file wrote it.</summary>
    public InstallOptionsStore? InstallOptions { get; init; }
    /// <summary>
    /// An --install-apps value made only of commas and spaces splits to an empty list, so it does
    /// not count as an install.
    /// </summary>
    public bool InstallsApps => InstallApps.Count > 0 || InstallFolder is not null;
}
