namespace Jaltanix.Core.Features.Common.Constants;

/// <summary>
/// Retired feature IDs mapped to their current ID. Those IDs may still arrive
/// from old settings files, so a raw id-to-setting lookup misses them.
/// </summary>
public static class FeatureIdAliases
{
    // To add an alias, append a line.
    private static readonly System.Collections.Generic.IReadOnlyDictionary<string, string> Aliases =
        new System.Collections.Generic.Dictionary<string, string>
        {
            ["ExplorerCustomization"] = "Explorer",
        };

    /// <summary>
    /// Unknown ids come back unchanged. Matching is case-sensitive and takes one step, so an alias
    /// that points at another alias stops there.
    /// </summary>
    public static string Normalize(string id)
    {
        return Aliases.TryGetValue(id, out var current) ? current : id;
    }
}
