using Jaltanix.Core.Features.SoftwareApps.Catalogs;
using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.Core.Features.SoftwareApps.Utilities;

/// <summary>Reads which catalog apps a removal script removes, to move them onto the kept list.</summary>
public static class ScriptMigrationService
{
    /// <summary>The arrays of the BloatRemoval script, one per kind of item.</summary>
    public static readonly IReadOnlyList<string> BloatArrays = ["packages", "capabilities", "optionalFeatures"];

    /// <summary>The whole app catalog.</summary>
    public static readonly Lazy<IReadOnlyList<ItemDefinition>> CatalogItems = new(() =>
        [.. WindowsAppDefinitions.GetWindowsApps().Items,
            .. CapabilityDefinitions.GetWindowsCapabilities().Items,
            .. OptionalFeatureDefinitions.GetWindowsOptionalFeatures().Items,
            .. ExternalAppDefinitions.GetExternalApps().Items]);

    /// <summary>Every name a script can know an item by: its packages, capability and feature.</summary>
    public static IEnumerable<string> ItemNames(ItemDefinition item) =>
        (item.AppxPackageName ?? []).Append(item.CapabilityName).Append(item.OptionalFeatureName)
            .Where(name => !string.IsNullOrEmpty(name))!;

    /// <summary>
    /// The ids of the apps a removal task's script removes: for BloatRemoval the items its arrays
    /// name; for a script of its own every item that uses that script. An empty script names none.
    /// </summary>
    public static IReadOnlyList<string> ResolveKeptIds(string taskName, string scriptContent)
    {
        if (scriptContent.Length == 0)
            return [];
        if (taskName != "BloatRemoval")
            return [.. CatalogItems.Value.Where(item => item.RemovalScriptName == taskName).Select(item => item.Id)];

        var names = BloatArrays.SelectMany(array => BloatRemovalScriptGenerator.ExtractArrayFromScript(scriptContent, array))
            .ToHashSet(StringComparer.OrdinalIgnoreCase);
        return [.. CatalogItems.Value.Where(item => ItemNames(item).Any(names.Contains)).Select(item => item.Id)];
    }
}
