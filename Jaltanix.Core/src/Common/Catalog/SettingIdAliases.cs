namespace Jaltanix.Core.Features.Common.Catalog;

/// <summary>
/// Maps any spelling of a setting id to the one the catalog uses now: ids are lower case, and a
/// retired id maps to its successor. Unknown ids pass through.
/// </summary>
public static class SettingIdAliases
{
    // Retired id → current id. To add an alias, append a line.
    private static readonly IReadOnlyDictionary<string, string> Aliases = new Dictionary<string, string>();

    public static string Normalize(string id)
    {
        var folded = id.ToLowerInvariant();
        return Aliases.TryGetValue(folded, out var current) ? current : folded;
    }
}
