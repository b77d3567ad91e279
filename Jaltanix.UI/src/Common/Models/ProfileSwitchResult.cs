namespace Jaltanix.UI.Features.Common.Models;

/// <summary>What switching to a profile came to.</summary>
/// <param name="NotApplied">The names of the settings that did not apply.</param>
/// <param name="NeedsRestart">The names of the applied settings that take effect after a restart.</param>
public sealed record ProfileSwitchResult(
    bool Success,
    IReadOnlyList<string> NotApplied,
    IReadOnlyList<string> NeedsRestart);
