namespace Jaltanix.Core.Features.SoftwareApps.Models;

/// <summary>
/// The chosen install options, and whether they follow the defaults
/// (<see cref="FollowsDefaults"/>).
/// </summary>
public sealed record InstallOptionsChoice(bool FollowsDefaults, InstallOptions Options);
