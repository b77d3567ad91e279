using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>
/// Review mode: an imported config is gone through setting by setting before it is applied. Each
/// app section it fills (WindowsApps to remove, ExternalApps to install) is one more item, decided
/// under the section's name.
/// </summary>
public interface IConfigReviewModeService
{
    bool IsInReviewMode { get; }

    /// <summary>Raised when review mode starts or ends.</summary>
    event EventHandler? ReviewModeChanged;

    /// <summary>Raised when a review decision changes.</summary>
    event EventHandler? DecisionsChanged;

    /// <summary>Settings and app sections of the config that apply to this PC and need a decision.</summary>
    int TotalCount { get; }

    /// <summary>Settings decided so far (apply or don't apply).</summary>
    int ReviewedCount { get; }

    /// <summary>Settings whose config value is already this PC's state.</summary>
    int MatchingCount { get; }

    /// <summary>Names of the config's settings that do not apply to this PC and were set aside.</summary>
    IReadOnlyList<string> SetAsideNames { get; }

    /// <summary>Starts reviewing a config read from a file; the path goes to the import summary.</summary>
    Task EnterAsync(JaltanixConfigFile config, string? sourcePath);

    /// <summary>
    /// For a setting under review, the text of the state this PC held (null when it could not be
    /// read) and of the state the config asks; null for any other setting.
    /// </summary>
    (string? Current, string Wanted)? Difference(string settingId);

    /// <summary>The names of the apps an app section under review removes or installs; empty for any other.</summary>
    IReadOnlyList<string> AppsOf(string section);

    /// <summary>The decision on a setting: true to apply, false not to, null while undecided.</summary>
    bool? DecisionOf(string settingId);

    /// <summary>Records the Apply or Don't apply of one setting under review.</summary>
    void Decide(string settingId, bool apply);

    /// <summary>Marks every undecided setting as to apply.</summary>
    void AcceptAllRemaining();

    /// <summary>Applies what was accepted, leaves review mode and shows the import summary.</summary>
    Task ApplyReviewedConfigAsync();

    /// <summary>Leaves review mode without applying anything.</summary>
    void ExitReviewMode();
}
