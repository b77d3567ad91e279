namespace Jaltanix.Core.Features.SoftwareApps.Models;

/// <summary>A removal script and the scheduled task that runs it.</summary>
public sealed class RemovalScript
{
    public required string Name { get; init; }
    public required string TargetScheduledTaskName { get; init; }
    public required string ActualScriptPath { get; init; }
    public required string Content { get; init; }
}
