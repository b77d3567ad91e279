using Jaltanix.Core.Features.Common.Catalog;

namespace Jaltanix.Core.Features.Common.Interfaces
{
    /// <summary>
    /// Detects the current state of the computer for every setting in the catalog in a single
    /// batch, returning one result per setting keyed by setting id.
    /// </summary>
    public interface ICatalogDetectionService
    {
        /// <summary>
        /// Returns one entry per setting, keyed by setting id, so callers look results up by id
        /// rather than by position.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, Jaltanix.Core.Features.Common.Catalog.CatalogDetectionResult>> DetectAsync(System.Collections.Generic.IReadOnlyCollection<Jaltanix.Core.Features.Common.Catalog.Setting> settings);

        /// <summary>
        /// Raised when settings were applied other than from their cards (a profile switch, a
        /// config, an import), so whatever shows their states reads them again.
        /// </summary>
        event System.EventHandler? StatesChanged;

        /// <summary>Raises StatesChanged; an apply path calls it once it has applied.</summary>
        void NotifyStatesChanged();
    }
}
