/*
 * Declares lookups of catalog settings by feature id, by setting id, or all at once, plus the
 * feature id owning a setting.
 */
using Jaltanix.Core.Features.Common.Catalog;

namespace Jaltanix.Core.Features.Common.Interfaces
{
    public interface ICatalogSettingsRegistry
    {
        System.Threading.Tasks.Task InitializeAsync();
        System.Collections.Generic.IReadOnlyList<Jaltanix.Core.Features.Common.Catalog.Setting> GetByFeature(string featureId, Jaltanix.Core.Features.Common.Catalog.CatalogScope scope = default);
        /// <summary>
        /// When scope is omitted, the default CatalogScope value is passed, as in GetByFeature and
        /// GetAll.
        /// </summary>
        Jaltanix.Core.Features.Common.Catalog.Setting GetById(string settingId, Jaltanix.Core.Features.Common.Catalog.CatalogScope scope = default);
        string GetFeatureIdForSetting(string settingId);
        System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IReadOnlyList<Jaltanix.Core.Features.Common.Catalog.Setting>> GetAll(Jaltanix.Core.Features.Common.Catalog.CatalogScope scope = default);
    }
}
