using Jaltanix.Core.Features.Common.Catalog;

namespace Jaltanix.Core.Features.Autounattend.Catalogs;

public static class AutounattendCatalog
{
    public static IReadOnlyList<Setting> All { get; } = [];
}
