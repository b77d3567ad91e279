using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Core.Features.Common.Interfaces
{
    /// <summary>
    /// Central user preference definitions and management.
    /// Storage details are abstracted behind this interface.
    /// </summary>
    public interface IUserPreferencesService
    {
        /// <summary>
        /// Get all user preferences.
        /// </summary>
        Task<Dictionary<string, object>> GetPreferencesAsync();

        /// <summary>
        /// Save preferences dictionary to storage
        /// </summary>
        Task<OperationResult> SavePreferencesAsync(Dictionary<string, object> preferences);

        /// <summary>
        /// Set a single preference value by key
        /// </summary>
        Task<OperationResult> SetPreferenceAsync<T>(string key, T value);

        /// <summary>
        /// Get a preference value by key, with fallback to default if not found
        /// </summary>
        T GetPreference<T>(string key, T defaultValue);
    }
}
