using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Core.Features.Common.Extensions;

public static class LocalizationExtensions
{
    /// <summary>The localized string, or the fallback when the loaded strings lack the key.</summary>
    public static string GetStringOrDefault(this ILocalizationService localization, string key, string fallback,
        params object?[] args) =>
        localization.HasString(key) ? localization.GetString(key, args) : fallback;
}
