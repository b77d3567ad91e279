using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Markup;

namespace Jaltanix.UI.Features.Common.Helpers;

/// <summary>
/// Styles for controls built in code. The "CodeBuilt." styles have no App.xaml to live in, so they
/// are loaded here once; any other key is looked up in the application's resources (the WinUI theme
/// styles such as AccentButtonStyle).
/// </summary>
internal static class CodeBuiltStyle
{
    private const string Styles =
        "<ResourceDictionary xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" " +
        "xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\">" +
        "<Style x:Key=\"CodeBuilt.CardSurface\" TargetType=\"Border\">" +
        "<Setter Property=\"Background\" Value=\"{ThemeResource CardBackgroundFillColorDefaultBrush}\" />" +
        "<Setter Property=\"BorderBrush\" Value=\"{ThemeResource CardStrokeColorDefaultBrush}\" />" +
        "<Setter Property=\"BorderThickness\" Value=\"1\" /></Style>" +
        "<Style x:Key=\"CodeBuilt.CaptionSecondaryText\" TargetType=\"TextBlock\">" +
        "<Setter Property=\"FontSize\" Value=\"12\" />" +
        "<Setter Property=\"Foreground\" Value=\"{ThemeResource TextFillColorSecondaryBrush}\" /></Style>" +
        "<Style x:Key=\"CodeBuilt.SuccessIcon\" TargetType=\"IconElement\">" +
        "<Setter Property=\"Foreground\" Value=\"{ThemeResource SystemFillColorSuccessBrush}\" /></Style>" +
        "<Style x:Key=\"CodeBuilt.CautionIcon\" TargetType=\"IconElement\">" +
        "<Setter Property=\"Foreground\" Value=\"{ThemeResource SystemFillColorCautionBrush}\" /></Style>" +
        "<Style x:Key=\"CodeBuilt.CriticalIcon\" TargetType=\"IconElement\">" +
        "<Setter Property=\"Foreground\" Value=\"{ThemeResource SystemFillColorCriticalBrush}\" /></Style>" +
        "</ResourceDictionary>";

    private static ResourceDictionary? codeBuilt;

    public static Style Named(string key)
    {
        codeBuilt ??= (ResourceDictionary)XamlReader.Load(Styles);
        return (Style)(codeBuilt.TryGetValue(key, out var style) ? style : Application.Current.Resources[key]);
    }
}
