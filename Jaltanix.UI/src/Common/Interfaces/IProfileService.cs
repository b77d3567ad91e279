using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.UI.Features.Common.Models;

namespace Jaltanix.UI.Features.Common.Interfaces;

/// <summary>The settings profiles: list, save, add from a file, export, delete, switch and re-apply.</summary>
public interface IProfileService
{
    /// <summary>Raised when the list, the active profile or the busy state changed.</summary>
    event EventHandler? Changed;

    /// <summary>A switch or re-apply is running.</summary>
    bool IsBusy { get; }

    string? ActiveProfileId { get; }

    bool LastSwitchFailed { get; }

    /// <summary>The names of the settings switched this run that wait for a restart.</summary>
    IReadOnlyList<string> PendingReboot { get; }

    IReadOnlyList<SettingsProfile> GetProfiles();

    /// <summary>By id, shown name, or built-in name; null when none matches.</summary>
    SettingsProfile? Find(string nameOrId);

    SettingsProfile? FindById(string id);

    /// <summary>Whether a new profile may take this name.</summary>
    bool IsNameAvailable(string name);

    Task<SettingsProfile?> SaveCurrentAsync(string name);

    Task<SettingsProfile?> SaveAsync(string name, IReadOnlyList<SettingChoice> settings);

    Task<SettingsProfile?> AddFromFileAsync(string filePath, string name);

    Task<bool> ExportAsync(SettingsProfile profile, string destination);

    Task DeleteAsync(SettingsProfile profile);

    /// <summary>Builds the Before Jaltanix profile from the oldest backup, once.</summary>
    Task EnsureBeforeJaltanixAsync();

    /// <summary>Null when another switch is already running.</summary>
    Task<ProfileSwitchResult> SwitchAsync(SettingsProfile profile);

    /// <summary>Null when another switch is already running.</summary>
    Task<ProfileSwitchResult> ReapplyAsync(SettingsProfile profile);

    /// <summary>The names of the active profile's settings that the machine no longer matches.</summary>
    Task<IReadOnlyList<string>> DriftAsync();

    Task<JaltanixConfigFile?> LoadAsync(SettingsProfile profile);
}
