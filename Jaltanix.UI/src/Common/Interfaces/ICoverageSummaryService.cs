using Jaltanix.Core.Features.Common.Models;
using Jaltanix.UI.Features.Common.Models;

namespace Jaltanix.UI.Features.Common.Interfaces;

/// <summary>What a loaded configuration covers for this version, told to the user.</summary>
public interface ICoverageSummaryService
{
    /// <summary>The summary of an applied config file, with the offer to save an updated copy.</summary>
    Task ShowImportSummaryAsync(JaltanixConfigFile applied, string? sourcePath,
        IReadOnlyList<string> setAside, IReadOnlyList<string> notApplied);

    /// <summary>Turns the reminder off without showing it; returns how many settings the profile lacks.</summary>
    Task<int> TakeProfileReminderAsync(SettingsProfile profile, JaltanixConfigFile config);

    /// <summary>Shows what the profile does not cover for this version; true when the user chose to edit it in the builder.</summary>
    Task<bool> ShowProfileReminderAsync(SettingsProfile profile, JaltanixConfigFile config);
}
