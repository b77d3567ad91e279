/*
 * Shows the description text with an optional hyperlink appended after a space, and under it a row
 * of pill borders, one per badge. The four properties share one change callback, Refresh, which
 * rebuilds the text and the badge row from scratch. Each part collapses when it has nothing to
 * show.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.UI.Features.Common.Helpers;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>A setting's description, with its link at the end of the text, over the row of badge pills.</summary>
public sealed partial class SettingDescriptionWithBadges : UserControl
{
    public static readonly DependencyProperty DescriptionTextProperty = Register(nameof(DescriptionText), typeof(string));
    public static readonly DependencyProperty LinkProperty = Register(nameof(Link), typeof(DescriptionLinkSpec));
    public static readonly DependencyProperty BadgeRowProperty = Register(nameof(BadgeRow), typeof(IReadOnlyList<BadgePillState>));
    /// <summary>
    /// The false default is needed because the getter unboxes the value to bool.
    /// </summary>
    public static readonly DependencyProperty ShowBadgesProperty = Register(nameof(ShowBadges), typeof(bool), false);

    private readonly TextBlock _text = new() { TextWrapping = TextWrapping.Wrap, Style = CodeBuiltStyle.Named("CodeBuilt.CaptionSecondaryText") };
    private readonly StackPanel _badges = new() { Orientation = Orientation.Horizontal, Spacing = 4, Margin = new Thickness(0, 4, 0, 0) };

    public SettingDescriptionWithBadges()
    {
        var panel = new StackPanel();
        panel.Children.Add(_text);
        panel.Children.Add(_badges);
        Content = panel;
        // The defaults never fire the callback, so this first call applies the empty-state
        // visibility rules.
        Refresh();
    }

    public string? DescriptionText { get => (string?)GetValue(DescriptionTextProperty); set => SetValue(DescriptionTextProperty, value); }

    public DescriptionLinkSpec? Link { get => (DescriptionLinkSpec?)GetValue(LinkProperty); set => SetValue(LinkProperty, value); }

    public IReadOnlyList<BadgePillState>? BadgeRow { get => (IReadOnlyList<BadgePillState>?)GetValue(BadgeRowProperty); set => SetValue(BadgeRowProperty, value); }

    public bool ShowBadges { get => (bool)GetValue(ShowBadgesProperty); set => SetValue(ShowBadgesProperty, value); }

    private static DependencyProperty Register(string name, Type type, object? defaultValue = null) =>
        DependencyProperty.Register(name, type, typeof(SettingDescriptionWithBadges),
            new PropertyMetadata(defaultValue, (d, _) => ((SettingDescriptionWithBadges)d).Refresh()));

    private void Refresh()
    {
        // Clearing first keeps repeated refreshes from stacking runs and hyperlinks.
        _text.Inlines.Clear();
        _text.Inlines.Add(new Run { Text = DescriptionText ?? string.Empty });
        if (Link is { } link)
        {
            var hyperlink = new Hyperlink();
            hyperlink.Inlines.Add(new Run { Text = link.Text });
            // The handler captures the link read in this refresh; a later refresh replaces the
            // hyperlink along with its handler.
            hyperlink.Click += (_, _) => link.Open();
            _text.Inlines.Add(new Run { Text = " " });
            _text.Inlines.Add(hyperlink);
        }

        // Example: an empty description with a link stays visible and shows " " before the link;
        // no text and no link collapses it.
        _text.Visibility = string.IsNullOrEmpty(DescriptionText) && Link is null ? Visibility.Collapsed : Visibility.Visible;

        _badges.Children.Clear();
        // With ShowBadges false the row is empty, and with ShowBadges true but BadgeRow null it is
        // empty as well.
        foreach (var badge in ShowBadges ? BadgeRow ?? [] : [])
        {
            var pill = new Border
            {
                Child = new TextBlock { Text = badge.Text, Style = CodeBuiltStyle.Named("CodeBuilt.CaptionSecondaryText") },
                Padding = new Thickness(6, 1, 6, 1),
                CornerRadius = new CornerRadius(8),
                Style = CodeBuiltStyle.Named("CodeBuilt.CardSurface"),
            };
            ToolTipService.SetToolTip(pill, badge.Tooltip);
            _badges.Children.Add(pill);
        }

        // The row collapses when no pills were added, whatever the cause.
        _badges.Visibility = _badges.Children.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
    }
}
