namespace Jaltanix.Core.Features.SoftwareApps.Models;

/// <summary>Builds queue entries from <c>choco-{PackageId}</c> ids, as a picked Chocolatey search result arrives.</summary>
public static class ChocoPackageItem
{
    public const string IdPrefix = "choco-";

    public static ItemDefinition? FromId(string id) =>
        PackageSearchItem.PackageIdIn(id, IdPrefix) is { } packageId
            ? new() { Id = id, Name = packageId, Description = packageId, GroupName = "Chocolatey", ChocoPackageId = packageId }
            : null;

    public static bool Is(string id) => id.StartsWith(IdPrefix, StringComparison.Ordinal);
}
