/*
 * Exposes the sound optimizations catalog, a list that holds no settings.
 */
using Jaltanix.Core.Features.Common.Catalog;

namespace Jaltanix.Core.Features.Optimize.Catalogs;

public static class SoundOptimizationsCatalog
{
    public static IReadOnlyList<Setting> All { get; } = [];
}
