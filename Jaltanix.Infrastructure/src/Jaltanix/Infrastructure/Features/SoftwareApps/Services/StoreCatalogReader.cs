using System.Net.Http;
using System.Text.Json;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.Core.Features.SoftwareApps.Utilities;

namespace Jaltanix.Infrastructure.Features.SoftwareApps.Services;

/// <summary>
/// Reads the Microsoft Store's catalog for the installed Store apps the app catalog knows by Store
/// id: the packages each product offers, by family name, from the Store's public catalog.
/// </summary>
internal sealed class StoreCatalogReader(HttpClient http, ILogService log)
{
    private const string CatalogUrl = "https://displaycatalog.mp.microsoft.com/v7.0/products";

    private static readonly Comparer<string?> ByVersion = Comparer<string?>.Create(PackageVersion.Compare);

    /// <summary>
    /// By family name, each app the Store offers in a newer version than the one installed; none
    /// when the catalog cannot be read.
    /// </summary>
    internal async Task<IReadOnlyDictionary<string, StoreCatalogUpdate>> ReadUpdatesAsync(
        IReadOnlyList<StoreCatalogApp> apps, IReadOnlyList<StorePackage> installed, CancellationToken cancellationToken = default)
    {
        var updates = new Dictionary<string, StoreCatalogUpdate>(StringComparer.OrdinalIgnoreCase);
        if (apps.Count == 0)
            return updates;
        try
        {
            var url = $"{CatalogUrl}?bigIds={string.Join(',', apps.Select(app => Uri.EscapeDataString(app.StoreId)))}&market=US&languages=en-US";
            using var catalog = JsonDocument.Parse(await http.GetStringAsync(url, cancellationToken).ConfigureAwait(false));
            // A package's full name is Name_Version_Architecture_ResourceId_PublisherId.
            var offered = catalog.RootElement.GetProperty("Products").EnumerateArray()
                .SelectMany(product => product.GetProperty("DisplaySkuAvailabilities").EnumerateArray())
                .SelectMany(Packages)
                .Select(package => (Family: package.GetProperty("PackageFamilyName").GetString(),
                    Version: package.GetProperty("PackageFullName").GetString()?.Split('_').ElementAtOrDefault(1)))
                .ToList();
            foreach (var app in apps)
            {
                var have = installed.Where(package => package.FamilyName.Equals(app.FamilyName, StringComparison.OrdinalIgnoreCase))
                    .Select(package => package.Version).Max(ByVersion);
                var newest = offered.Where(package => app.FamilyName.Equals(package.Family, StringComparison.OrdinalIgnoreCase))
                    .Select(package => package.Version).Max(ByVersion);
                if (newest is not null && PackageVersion.IsUpdate(newest, have))
                    updates[app.FamilyName] = new StoreCatalogUpdate(have ?? string.Empty, newest);
            }
        }
        catch (Exception exception) when (!cancellationToken.IsCancellationRequested)
        {
            log.LogWarning($"Reading the Store's catalog failed: {exception.Message}");
        }
        return updates;
    }

    // A SKU without packages (a bundle of other products) offers none of its own.
    private static IEnumerable<JsonElement> Packages(JsonElement availability) =>
        availability.GetProperty("Sku").GetProperty("Properties").TryGetProperty("Packages", out var packages)
            ? packages.EnumerateArray()
            : [];
}
