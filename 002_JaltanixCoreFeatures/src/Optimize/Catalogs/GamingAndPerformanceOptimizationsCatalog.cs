using System.Collections.Generic;
using Jaltanix.Core.Features.Common.Catalog;

namespace Jaltanix.Core.Features.Optimize.Catalogs;

/// <summary>
/// Fixed feature identifier and read-only list of gaming and performance settings.
/// </summary>
public static class GamingAndPerformanceOptimizationsCatalog
{
    /// <summary>
    /// Constant, so its value is compiled into any assembly that references it.
    /// </summary>
    public const string FeatureId = "GamingPerformance";
    public static IReadOnlyList<Setting> All { get; } = [];
}
