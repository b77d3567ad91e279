using FluentIcons.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.UI.Features.Optimize.ViewModels;

namespace Jaltanix.UI.Features.Common.Converters;

/// <summary>
/// The cards' header icons: a setting card's icon is its catalog entry's, read from the whole item;
/// a card that stands for another page shows that page's icon by its key ("FeatureIconColor" in the
/// accent color, "FeatureIcon" plain). Anything else has no icon.
/// </summary>
public sealed class IconConverter : IValueConverter
{
    /// <summary>The glyphs the pages show in their headers, by page key; the pages take theirs from here.</summary>
    internal static readonly IReadOnlyDictionary<string, string> PageGlyphs = new Dictionary<string, string>
    {
        ["Optimize"] = "\uE945",
        ["Customize"] = "\uE771",
        ["SoftwareApps"] = "\uE71D",
    };

    public object? Convert(object value, Type targetType, object? parameter, string language)
    {
        if (value is string page)
        {
            if (!PageGlyphs.TryGetValue(page, out var glyph))
                return null;
            var icon = new FontIcon { Glyph = glyph };
            if (parameter as string == "FeatureIconColor")
                icon.Foreground = (Brush)Application.Current.Resources["AccentTextFillColorPrimaryBrush"];
            return icon;
        }
        if (value is not SettingItemViewModel item || SettingCatalog.Find(item.SettingId)?.Display.Icon is not { } named
            || !Enum.TryParse<FluentIcons.Common.Icon>(named.Name, out var fluent))
            return null;
        return targetType == typeof(IconSource) ? new FluentIconSource { Icon = fluent } : new FluentIcon { Icon = fluent };
    }

    public object ConvertBack(object value, Type targetType, object? parameter, string language)
        => throw new NotSupportedException();
}
