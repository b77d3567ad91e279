namespace Jaltanix.Core.Features.SoftwareApps.Models;

/// <summary>How an installed-apps scan decides each app's status.</summary>
public sealed record StatusRules;
