namespace Jaltanix.Core.Features.SoftwareApps.Models;

/// <summary>Builds queue entries from <c>winget-{PackageId}</c> ids, as a picked WinGet search result arrives.</summary>
public static class WinGetPackageItem
{
    public const string IdPrefix = "winget-";

    public static ItemDefinition? FromId(string id) =>
        PackageSearchItem.PackageIdIn(id, IdPrefix) is { } packageId
            ? new() { Id = id, Name = packageId, Description = packageId, GroupName = "WinGet", WinGetPackageId = [packageId] }
            : null;

    public static bool Is(string id) => id.StartsWith(IdPrefix, StringComparison.Ordinal);
}
