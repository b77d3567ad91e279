using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace Jaltanix.UI.Features.Common.Converters;

/// <summary>
/// Maps a boolean to an element Opacity: <c>true</c> → fully opaque (the highlighted
/// control), <c>false</c> → dimmed. Non-boolean values are shown fully opaque.
/// </summary>
public sealed class BoolToDimOpacityConverter : IValueConverter
{
    private const double Highlighted = 1.0;
    private const double Dim = 0.35;

    public object Convert(object value, Type targetType, object? parameter, string language)
        => ((value as bool?) ?? true) ? Highlighted : Dim;

    public object ConvertBack(object value, Type targetType, object? parameter, string language)
        => throw new NotSupportedException();
}
