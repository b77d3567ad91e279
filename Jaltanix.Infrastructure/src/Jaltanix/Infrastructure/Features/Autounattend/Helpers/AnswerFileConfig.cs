/*
 * Shrinks the JSON form of a Jaltanix config file and expands it back, using built-in catalogs of
 * Windows apps, capabilities, optional features and external apps. Serialize writes the config
 * compactly. It then cuts each app entry whose identifiers equal what the catalog would give down
 * to its Id and IsSelected. Restore works on a deserialized config and fills name and identifiers
 * from the catalog into entries that carry none. Both directions build the expected entry through
 * FromCatalog, so the values Serialize drops are the ones Restore puts back.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using Jaltanix.Core.Features.Common.Constants;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Catalogs;
using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.Infrastructure.Features.Autounattend.Helpers;

internal static class AnswerFileConfig
{
    /// <summary>
    /// Keyed by Id with ordinal comparison, and ToDictionary throws during type initialization if
    /// an Id repeats across the three catalogs.
    /// </summary>
    private static readonly IReadOnlyDictionary<string, ItemDefinition> WindowsApps = WindowsAppDefinitions.GetWindowsApps().Items
        .Concat(CapabilityDefinitions.GetWindowsCapabilities().Items)
        .Concat(OptionalFeatureDefinitions.GetWindowsOptionalFeatures().Items)
        .ToDictionary(item => item.Id, StringComparer.Ordinal);

    private static readonly IReadOnlyDictionary<string, ItemDefinition> ExternalApps = ExternalAppDefinitions.GetExternalApps().Items
        .ToDictionary(item => item.Id, StringComparer.Ordinal);

    /// <summary>
    /// Copies the shared JSON options with indentation turned off, and is used both to build the
    /// node tree and to write the final string.
    /// </summary>
    private static readonly JsonSerializerOptions CompactOptions = new(ConfigFileConstants.JsonOptions)
    {
        WriteIndented = false
    };

    internal static string Serialize(JaltanixConfigFile config)
    {
        JsonNode node = JsonSerializer.SerializeToNode(config, CompactOptions)!;
        // Both sections must serialize with an Items array, since the indexers and AsArray throw
        // if either one is missing.
        Compact(node["WindowsApps"]!["Items"]!.AsArray(), config.WindowsApps, WindowsApps, external: false);
        Compact(node["ExternalApps"]!["Items"]!.AsArray(), config.ExternalApps, ExternalApps, external: true);
        return node.ToJsonString(CompactOptions);
    }

    private static void Compact(
        JsonArray items,
        ConfigSection section,
        IReadOnlyDictionary<string, ItemDefinition> catalog,
        bool external)
    {
        // Walks the config list instead of the JSON array, so index here must point at the same
        // entry in both, which holds because the array was serialized from this list just above.
        for (var index = 0; index < section.Items.Count; index++)
        {
            var item = section.Items[index];
            if (!catalog.TryGetValue(item.Id, out var definition))
            {
                continue;
            }

            var catalogItem = FromCatalog(definition, external);
            // A null package list counts as empty, so null and [] match, while the other
            // identifiers must be exactly equal.
            var matches = (item.AppxPackageName ?? []).SequenceEqual(catalogItem.AppxPackageName ?? [], StringComparer.Ordinal)
                && item.CapabilityName == catalogItem.CapabilityName
                && item.OptionalFeatureName == catalogItem.OptionalFeatureName
                && item.WinGetPackageId == catalogItem.WinGetPackageId;

            if (matches)
            {
                // Name is not compared and is dropped here, and Restore refills it from the
                // catalog.
                items[index] = new JsonObject
                {
                    ["Id"] = item.Id,
                    ["IsSelected"] = JsonValue.Create(item.IsSelected)
                };
            }
        }
    }

    internal static void Restore(JaltanixConfigFile config)
    {
        Restore(config.WindowsApps, WindowsApps, external: false);
        Restore(config.ExternalApps, ExternalApps, external: true);
    }

    private static void Restore(
        ConfigSection? section,
        IReadOnlyDictionary<string, ItemDefinition> catalog,
        bool external)
    {
        if (section == null)
        {
            return;
        }

        foreach (var item in section.Items ?? [])
        {
            // Only entries with no name and no identifiers are filled, so a full entry is left
            // unchanged, and ids not in the catalog stay bare.
            if (item == null
                || !string.IsNullOrEmpty(item.Name)
                || item.AppxPackageName != null
                || item.CapabilityName != null
                || item.OptionalFeatureName != null
                || item.WinGetPackageId != null
                || !catalog.TryGetValue(item.Id, out var definition))
            {
                continue;
            }

            var catalogItem = FromCatalog(definition, external);
            item.Name = catalogItem.Name;
            item.AppxPackageName = catalogItem.AppxPackageName;
            item.CapabilityName = catalogItem.CapabilityName;
            item.OptionalFeatureName = catalogItem.OptionalFeatureName;
            item.WinGetPackageId = catalogItem.WinGetPackageId;
        }
    }

    /// <summary>
    /// Keeps at most one identifier kind. External apps keep only their first WinGet id, and other
    /// items keep Appx names first, then a capability, then an optional feature. For example, a
    /// definition with Appx names and a capability name yields only the Appx names.
    /// </summary>
    private static ConfigurationItem FromCatalog(ItemDefinition definition, bool external)
    {
        return new ConfigurationItem
        {
            Id = definition.Id,
            Name = definition.Name,
            AppxPackageName = external ? null : definition.AppxPackageName,
            CapabilityName = external || definition.AppxPackageName is { Length: > 0 }
                ? null
                : definition.CapabilityName,
            OptionalFeatureName = external || definition.AppxPackageName is { Length: > 0 } || !string.IsNullOrEmpty(definition.CapabilityName)
                ? null
                : definition.OptionalFeatureName,
            WinGetPackageId = external ? definition.WinGetPackageId?.FirstOrDefault() : null
        };
    }
}
