namespace Jaltanix.Core.Features.Common.Enums;

public enum RemovalTaskHealth
{
    /// <summary>The task and its script both exist.</summary>
    Registered,
    /// <summary>The script is missing; it can be rebuilt from the kept list.</summary>
    Repairable,
    /// <summary>The script exists but no task runs it.</summary>
    Unregistered
}
