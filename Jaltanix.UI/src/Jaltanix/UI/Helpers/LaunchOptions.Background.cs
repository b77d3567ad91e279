namespace Jaltanix.UI.Helpers;

public sealed partial record LaunchOptions
{
    /// <summary>
    /// A job that runs without the window and then exits unless --tray is also given: a profile
    /// switch or re-apply, or an app-update check.
    /// </summary>
    public bool RunsInBackground => SwitchesProfile || CheckAppUpdates is not null;
}
