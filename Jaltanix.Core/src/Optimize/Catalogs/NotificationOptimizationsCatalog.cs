/*
 * Exposes the notification optimizations catalog, a list holding no settings.
 */
using Jaltanix.Core.Features.Common.Catalog;

namespace Jaltanix.Core.Features.Optimize.Catalogs;

public static class NotificationOptimizationsCatalog
{
    public static IReadOnlyList<Setting> All { get; } = [];
}
