namespace Jaltanix.Core.Features.SoftwareApps.Models;

/// <summary>
/// Builds queue entries from <c>msstore-{StoreId}</c> ids — the shape a picked
/// Microsoft Store search result arrives under.
/// </summary>
public static class MsStorePackageItem
{
    /// <summary>
    /// PackageSearchItem tests this prefix along with the winget- and choco- prefixes.
    /// </summary>
    public const string IdPrefix = "msstore-";

    /// <summary>
    /// Does not validate storeId. The name and description are the raw store id.
    /// </summary>
    public static ItemDefinition Create(string storeId) =>
        new()
        {
            Id = IdPrefix + storeId,
            Name = storeId,
            Description = storeId,
            GroupName = "WinGet",
            MsStoreId = storeId,
        };

    public static ItemDefinition? FromId(string id) =>
        PackageSearchItem.PackageIdIn(id, IdPrefix) is { } storeId ? Create(storeId) : null;

    /// <summary>
    /// Checks the prefix only, so it can be true for ids FromId rejects, such as "msstore-" alone.
    /// </summary>
    public static bool Is(string id) => id.StartsWith(IdPrefix, System.StringComparison.Ordinal);
}
