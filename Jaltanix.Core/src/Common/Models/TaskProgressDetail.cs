namespace Jaltanix.Core.Features.Common.Models;

/// <summary>One progress report of a running task.</summary>
public sealed class TaskProgressDetail
{
    /// <summary>Percent done; null when unknown.</summary>
    public double? Progress { get; init; }
    public string? StatusText { get; init; }
    public bool IsActive { get; init; }
    public bool IsIndeterminate { get; init; }
    public string? TerminalOutput { get; init; }

    /// <summary>A queue of items worked through one by one: how many, which one (from 1), and the next one's name.</summary>
    public int QueueTotal { get; init; }
    public int QueueCurrent { get; init; }
    public string? QueueNextItemName { get; init; }
}
