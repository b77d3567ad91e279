// Stand-in for FluentIcons.WinUI's FluentIcon and FluentIconSource, which no registry here serves: only the members Jaltanix calls.
using FluentIcons.Common;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace FluentIcons.WinUI;

/// <summary>
/// Shows an Icon as a glyph of the system symbol font. The Fluent icon font is not to be had here,
/// so the icons Jaltanix names map to their nearest system glyph and every other icon to a
/// question mark; the variant is kept but drawn alike.
/// </summary>
public class FluentIcon : FontIcon
{
    public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
        nameof(Icon), typeof(Icon), typeof(FluentIcon),
        new PropertyMetadata(default(Icon), (d, _) => ((FluentIcon)d).Glyph = GlyphFor(((FluentIcon)d).Icon)));

    public static readonly DependencyProperty IconVariantProperty = DependencyProperty.Register(
        nameof(IconVariant), typeof(IconVariant), typeof(FluentIcon), new PropertyMetadata(IconVariant.Regular));

    public FluentIcon() => Glyph = GlyphFor(Icon);

    public Icon Icon { get => (Icon)GetValue(IconProperty); set => SetValue(IconProperty, value); }

    public IconVariant IconVariant { get => (IconVariant)GetValue(IconVariantProperty); set => SetValue(IconVariantProperty, value); }

    public bool IsFilled { get => IconVariant == IconVariant.Filled; set => IconVariant = value ? IconVariant.Filled : IconVariant.Regular; }

    internal static string GlyphFor(Icon icon) => icon switch
    {
        Icon.Delete => "\uE74D",
        Icon.ArrowDownload => "\uE896",
        Icon.Info => "\uE946",
        Icon.Backpack => "\uE7B8",
        Icon.Shield => "\uEA18",
        Icon.ShieldError => "\uE7BA",
        Icon.LockClosed => "\uE72E",
        Icon.Chat => "\uE8BD",
        Icon.Pin => "\uE718",
        Icon.CheckmarkCircle => "\uE930",
        Icon.ErrorCircle => "\uE783",
        Icon.Settings => "\uE713",
        Icon.QuestionCircle => "\uE9CE",
        Icon.Folder => "\uE8B7",
        Icon.Document => "\uE8A5",
        Icon.Wrench => "\uE90F",
        Icon.UsbStick => "\uE88E",
        Icon.Apps => "\uE71D",
        Icon.ChevronUp => "\uE70E",
        Icon.ChevronDown => "\uE70D",
        // The catalogs' setting icons.
        Icon.AppsAddIn => "\uECAA",
        Icon.ArrowClockwise => "\uE72C",
        Icon.ArrowSync => "\uE895",
        Icon.BatteryCharge => "\uEBB5",
        Icon.BotSparkle => "\uE99A",
        Icon.BoxDismiss => "\uE7B8",
        Icon.BriefcaseMedical => "\uE95E",
        Icon.Broom => "\uEA99",
        Icon.BuildingShop => "\uE719",
        Icon.DataLine => "\uE9D9",
        Icon.Desktop => "\uE7F4",
        Icon.DismissCircle => "\uEB90",
        Icon.DocumentQuestionMark => "\uE9CE",
        Icon.FolderSync => "\uE8F7",
        Icon.FolderZip => "\uF012",
        Icon.HardDrive => "\uEDA2",
        Icon.History => "\uE81C",
        Icon.Image => "\uEB9F",
        Icon.Keyboard => "\uE765",
        Icon.Laptop => "\uE7F8",
        Icon.Navigation => "\uE700",
        Icon.NetworkCheck => "\uE839",
        Icon.PersonKey => "\uE8D7",
        Icon.Ram => "\uEEA1",
        Icon.Script => "\uE943",
        Icon.SearchVisual => "\uE721",
        Icon.ShieldLock => "\uE72E",
        Icon.Stethoscope => "\uE95E",
        Icon.TopSpeed => "\uEC4A",
        Icon.WiFi => "\uE701",
        Icon.WindowConsole => "\uE756",
        Icon.WrenchSettings => "\uE90F",
        _ => "\uE9CE",
    };
}

/// <summary>The same glyphs as an icon source, for the places that take an IconSource.</summary>
public class FluentIconSource : FontIconSource
{
    private Icon _icon;

    public Icon Icon { get => _icon; set { _icon = value; Glyph = FluentIcon.GlyphFor(value); } }
}
