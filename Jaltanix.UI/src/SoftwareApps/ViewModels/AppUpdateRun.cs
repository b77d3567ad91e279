namespace Jaltanix.UI.Features.SoftwareApps.ViewModels;

/// <summary>
/// The outcome of one pass of the check-for-updates flow.
/// </summary>
public readonly record struct AppUpdateRun(bool Started, bool Cancelled, bool UpdatesKnown);
