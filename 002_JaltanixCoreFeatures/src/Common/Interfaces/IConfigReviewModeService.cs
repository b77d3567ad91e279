namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>
/// Review mode: an imported config is gone through setting by setting before it is applied. Its
/// implementation comes with the config-import job.
/// </summary>
public interface IConfigReviewModeService
{
    bool IsInReviewMode { get; }

    /// <summary>Raised when review mode starts or ends, and when a review decision changes.</summary>
    event EventHandler? ReviewModeChanged;

    /// <summary>Settings of the config that apply to this PC and need a decision.</summary>
    int TotalCount { get; }

    /// <summary>Settings decided so far (apply or don't apply).</summary>
    int ReviewedCount { get; }

    /// <summary>Settings whose config value is already this PC's state.</summary>
    int MatchingCount { get; }

    /// <summary>Names of the config's settings that do not apply to this PC and were set aside.</summary>
    IReadOnlyList<string> SetAsideNames { get; }

    /// <summary>Marks every undecided setting as to apply.</summary>
    void AcceptAllRemaining();

    /// <summary>Applies what was accepted and leaves review mode.</summary>
    Task ApplyReviewedConfigAsync();

    /// <summary>Leaves review mode without applying anything.</summary>
    void ExitReviewMode();
}
