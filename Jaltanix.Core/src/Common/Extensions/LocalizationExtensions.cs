using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Core.Features.Common.Extensions;

public static class LocalizationExtensions
{
    /// <summary>The localized string, or the fallback when the loaded strings lack the key.</summary>
    public static string GetStringOrDefault(this ILocalizationService localization, string key, string fallback,
        params object?[] args) =>
        localization.HasString(key) ? localization.GetString(key, args) : fallback;

    /// <summary>The setting's shown name, or its id while no string is loaded for it.</summary>
    public static string SettingName(this ILocalizationService localization, Setting setting) =>
        localization.GetStringOrDefault(setting.Display.Name.Value ?? $"Setting_{setting.Id}_Name", setting.Id);

    /// <summary>The name of the feature a setting belongs to, or the feature's id while no string is loaded for it.</summary>
    public static string FeatureName(this ILocalizationService localization, string settingId) =>
        SettingCatalog.FeatureById.TryGetValue(settingId, out var feature)
            ? localization.GetStringOrDefault($"Feature_{feature}", feature)
            : settingId;
}
