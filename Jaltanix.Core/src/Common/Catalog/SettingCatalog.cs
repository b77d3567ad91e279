using System.Collections.Generic;
using System.Linq;
using Jaltanix.Core.Features.Autounattend.Catalogs;
using Jaltanix.Core.Features.Customize.Catalogs;
using Jaltanix.Core.Features.Optimize.Catalogs;

namespace Jaltanix.Core.Features.Common.Catalog;

/// <summary>
/// Central catalog of built-in settings. Aggregates every feature's catalog so
/// any known Jaltanix setting can be resolved without per-feature lookup code.
///
/// Source of truth for each setting still lives in the per-feature catalog files
/// (WindowsThemeCustomizationsCatalog, TaskbarCustomizationsCatalog, etc.). This
/// class only aggregates and builds indexes; it does not duplicate definitions.
/// </summary>
public static class SettingCatalog
{
    /// <summary>
    /// All built-in settings across every feature, flattened into a single list.
    /// Order: by feature, then by each feature's catalog order.
    /// </summary>
    public static IReadOnlyList<Setting> All { get; } = new IReadOnlyList<Setting>[]
    {
        WindowsThemeCustomizationsCatalog.All,
        ExplorerCustomizationsCatalog.All,
        ContextMenuCustomizationsCatalog.All,
        TaskbarCustomizationsCatalog.All,
        StartMenuCustomizationsCatalog.All,
        TimeRegionLanguageCatalog.All,
        SoundOptimizationsCatalog.All,
        UpdateOptimizationsCatalog.All,
        NotificationOptimizationsCatalog.All,
        GamingAndPerformanceOptimizationsCatalog.All,
        PrivacyOptimizationsCatalog.All,
        PowerOptimizationsCatalog.All,
        AutounattendCatalog.All,
    }.SelectMany(x => x).ToArray();

    /// <summary>
    /// Look up a setting by its Id after alias normalization. Returns null if unknown.
    /// </summary>
    public static Setting? Find(string settingId)
    {
        // ById holds only the Ids written in the feature catalogs, so an alias has to be mapped to
        // that canonical form first or the lookup below misses it. ById is built with
        // ToDictionary, so two catalogs sharing an Id make the type initializer throw, and every
        // member of this class, this method included, then fails with TypeInitializationException.
        var canonicalSettingId = SettingIdAliases.Normalize(settingId);
        // TryGetValue gives null for an unknown Id instead of the KeyNotFoundException an indexer
        // would throw. ById uses the default string comparer, so the match is exact and
        // case-sensitive, and any case folding has to come from Normalize.
        return ById.TryGetValue(canonicalSettingId, out var setting) ? setting : null;
    }

    /// <summary>
    /// Settings indexed by their "feature" name (e.g. "WindowsTheme", "Explorer",
    /// "ContextMenu", "Taskbar", "StartMenu", "TimeRegionLanguage").
    /// </summary>
    public static IReadOnlyDictionary<string, IReadOnlyList<Setting>> ByFeature { get; } =
        new Dictionary<string, IReadOnlyList<Setting>>
        {
            ["WindowsTheme"] = WindowsThemeCustomizationsCatalog.All,
            ["Explorer"] = ExplorerCustomizationsCatalog.All,
            ["ContextMenu"] = ContextMenuCustomizationsCatalog.All,
            ["Taskbar"] = TaskbarCustomizationsCatalog.All,
            ["StartMenu"] = StartMenuCustomizationsCatalog.All,
            ["TimeRegionLanguage"] = TimeRegionLanguageCatalog.All,
            ["Sound"] = SoundOptimizationsCatalog.All,
            ["Update"] = UpdateOptimizationsCatalog.All,
            ["Notifications"] = NotificationOptimizationsCatalog.All,
            ["GamingPerformance"] = GamingAndPerformanceOptimizationsCatalog.All,
            ["Privacy"] = PrivacyOptimizationsCatalog.All,
            ["Power"] = PowerOptimizationsCatalog.All,
            ["Autounattend"] = AutounattendCatalog.All,
        };

    /// <summary>
    /// Lookup table from setting Id to its built-in catalog entry.
    /// Useful for O(1) resolution at runtime.
    /// </summary>
    public static IReadOnlyDictionary<string, Setting> ById { get; } =
        All.ToDictionary(s => s.Id);

    /// <summary>
    /// Maps each known Id back to its feature name.
    /// </summary>
    public static IReadOnlyDictionary<string, string> FeatureById { get; } =
        ByFeature
            .SelectMany(feature => feature.Value.Select(setting => (setting.Id, feature.Key)))
            .ToDictionary(pair => pair.Id, pair => pair.Key);
}
