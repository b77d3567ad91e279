using Jaltanix.Core.Features.Common.Catalog;

namespace Jaltanix.Core.Features.Common.Interfaces
{
    /// <summary>
    /// Drops power settings that do not exist on this system.
    /// </summary>
    public interface ICatalogPowerExistenceFilter
    {
        /// <summary>
        /// Returns only the power settings found on this system; the returned list may be shorter
        /// than the input.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.IReadOnlyList<Jaltanix.Core.Features.Common.Catalog.Setting>> FilterAsync(System.Collections.Generic.IReadOnlyList<Jaltanix.Core.Features.Common.Catalog.Setting> settings);
    }
}
