namespace Jaltanix.Core.Features.SoftwareApps.Models;

/// <summary>How an installed-apps scan decides each app's status.</summary>
public sealed record StatusRules
{
    /// <summary>The rules the Keep removed apps check scans with.</summary>
    public static StatusRules ForKeepRemoved { get; } = new();
}
