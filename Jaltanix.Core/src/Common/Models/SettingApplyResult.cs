namespace Jaltanix.Core.Features.Common.Models;

/// <summary>What applying one action came to: every setting it changed, in the order written, and what failed.</summary>
public sealed record SettingApplyResult(IReadOnlyList<string> ChangedSettingIds, IReadOnlyList<string> Failures)
{
    /// <summary>The setting asks before it changes and the action was not forced, so nothing was written.</summary>
    public bool NeedsConfirmation { get; init; }

    public bool Success => !NeedsConfirmation && Failures.Count == 0;
}
