// Stand-in for FluentIcons.WinUI's FluentIcon, which no registry here serves: only the members Jaltanix calls.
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

    private static string GlyphFor(Icon icon) => icon switch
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
        _ => "\uE9CE",
    };
}
