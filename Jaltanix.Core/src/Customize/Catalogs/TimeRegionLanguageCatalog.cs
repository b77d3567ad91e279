/*
 * Exposes the time, region and language catalog, an empty settings list.
 */
using Jaltanix.Core.Features.Common.Catalog;

namespace Jaltanix.Core.Features.Customize.Catalogs;

public static class TimeRegionLanguageCatalog
{
    public static IReadOnlyList<Setting> All { get; } = [];
}
