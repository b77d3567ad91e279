/*
 * Declares a batch read that turns a list of catalog settings into state results.
 */
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Core.Features.Common.Interfaces
{
    /// <summary>
    /// Gets the state of multiple settings.
    /// </summary>
    public interface ICatalogSettingStateProvider
    {
        /// <summary>
        /// Returns one dictionary of state results, keyed by string, for the whole list.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, Jaltanix.Core.Features.Common.Models.SettingStateResult>> GetStatesAsync(System.Collections.Generic.IReadOnlyList<Jaltanix.Core.Features.Common.Catalog.Setting> settings);
    }
}
