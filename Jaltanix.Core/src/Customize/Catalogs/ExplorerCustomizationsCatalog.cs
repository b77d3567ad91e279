/*
 * Exposes a fixed feature identifier and a read-only settings list that starts empty.
 */
using Jaltanix.Core.Features.Common.Catalog;

namespace Jaltanix.Core.Features.Customize.Catalogs;

public static partial class ExplorerCustomizationsCatalog
{
    public const string FeatureId = "Explorer";

    public static IReadOnlyList<Setting> All { get; } = [];
}
