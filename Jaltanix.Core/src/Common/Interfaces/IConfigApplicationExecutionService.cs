using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>Applies the settings of a configuration to this machine without asking anything.</summary>
public interface IConfigApplicationExecutionService
{
    /// <summary>
    /// Applies every Optimize and Customize setting of the configuration, then restarts Explorer
    /// and the regional settings once each when asked. Returns the names of the settings that
    /// did not apply.
    /// </summary>
    /// <param name="name">The configuration's name, for the log.</param>
    /// <param name="createBackup">Back up the current settings first, so the apply can be undone.</param>
    Task<IReadOnlyList<string>> ApplySettingsQuietlyAsync(JaltanixConfigFile config, string name,
        bool createBackup, bool restartExplorer, bool restartRegional);
}
