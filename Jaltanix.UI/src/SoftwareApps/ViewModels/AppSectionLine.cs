using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;

namespace Jaltanix.UI.Features.SoftwareApps.ViewModels;

/// <summary>
/// The look a grouped section's cards wear: the corner radius, the border, the divider, the body padding,
/// the spacing between rows and the spacing after a section.
/// </summary>
public readonly record struct AppSectionChrome(
    CornerRadius Radius,
    Thickness Border,
    Thickness Divider,
    Thickness Body,
    double RowSpacing,
    double SectionSpacing);

/// <summary>
/// One row of a grouped section: a bounded list of the section's cards, plus the chrome that makes
/// several such lines read as one boxed section.
/// </summary>
public sealed record AppSectionLine(AppCategory Section, IReadOnlyList<AppItemViewModel> Apps, bool IsFirst, bool IsLast)
{
    /// <summary>The corners this line's cards wear: the rounded top corners on the section's first line,
    /// the rounded bottom corners on its last, and every other corner square so the lines join flush.</summary>
    public CornerRadius Corners { get; private init; }

    /// <summary>The border this line's cards wear: the left and right sides always, the top only on the
    /// first line and the bottom only on the last.</summary>
    public Thickness Edges { get; private init; }

    /// <summary>The divider, which only the section's first line wears.</summary>
    public Thickness Divider { get; private init; }

    /// <summary>The padding of each card's content: the top padding only on the first line, the row
    /// spacing below every line but the last, which keeps the body's bottom padding.</summary>
    public Thickness BodyPadding { get; private init; }

    /// <summary>The spacing under this line, which separates the section's last line from the section below.</summary>
    public Thickness Gap { get; private init; }

    /// <summary>
    /// Slices every section into lines of up to <paramref name="columns"/> cards, at least one line per section.
    ///
    /// <para>Where a line from <paramref name="previous"/> starts with the same card in the same section and
    /// looks like the new one, that instance is kept instead of the new one.</para>
    /// </summary>
    public static List<AppSectionLine> Split(IReadOnlyList<AppCategory> sections, int columns,
        AppSectionChrome chrome, IReadOnlyList<AppSectionLine>? previous = null)
    {
        // Keyed by section group name and first card, so a line whose first card is unchanged can
        // be reused across rebuilds; an empty section's line keys on a null first card.
        Dictionary<(string Section, AppItemViewModel? First), AppSectionLine> before = new();
        // TryAdd keeps the first line seen for a key, so a duplicate key in the previous list
        // never throws.
        foreach (AppSectionLine line in previous ?? System.Array.Empty<AppSectionLine>())
            before.TryAdd(Key(line), line);
        List<AppSectionLine> lines = new List<AppSectionLine>();
        foreach (AppCategory section in sections)
        {
            // At least one row even when the section has no apps, so an empty section still shows
            // a boxed line with both rounded ends. For example, 7 apps in 3 columns give
            // Ceiling(2.33) = 3 rows, the last holding one card.
            int rows = System.Math.Max(1, (int)System.Math.Ceiling(section.Apps.Count / (double)columns));
            for (int row = 0; row < rows; row++)
            {
                // Row 2 with 3 columns skips 6 cards and takes up to 3, so only the last row can
                // be short.
                List<AppItemViewModel> apps = section.Apps.Skip(row * columns).Take(columns).ToList();
                AppSectionLine made = Line(section, apps, row == 0, row == rows - 1, chrome);
                // The old instance is reused only when its chrome and cards also match, so a
                // changed column count or spacing always yields fresh lines.
                lines.Add(before.TryGetValue(Key(made), out AppSectionLine? kept) && kept.LooksLike(made)
                    ? kept : made);
            }
        }
        return lines;
    }

    /// <summary>
    /// Only the group name identifies the section here; display name and icon are checked in
    /// LooksLike.
    /// </summary>
    private static (string Section, AppItemViewModel? First) Key(AppSectionLine line)
        => (line.Section.GroupName, line.Apps.Count > 0 ? line.Apps[0] : null);

    /// <summary>
    /// Like value equality, but the section is compared by its names and icon and the cards by their
    /// sequence rather than by reference, so a rebuilt line matches the one it would replace.
    /// </summary>
    private bool LooksLike(AppSectionLine other)
        => Section.GroupName == other.Section.GroupName
            && Section.DisplayName == other.Section.DisplayName
            && Section.SectionIcon == other.Section.SectionIcon
            && IsFirst == other.IsFirst && IsLast == other.IsLast
            && Corners == other.Corners && Edges == other.Edges && Divider == other.Divider
            && BodyPadding == other.BodyPadding && Gap == other.Gap
            && Apps.SequenceEqual(other.Apps);

    /// <summary>
    /// A single-row section is both first and last, so it gets all four rounded corners, the full
    /// border and both body paddings. Between rows the bottom body padding is replaced by the row
    /// spacing, so padding does not double up at the seams.
    /// </summary>
    private static AppSectionLine Line(AppCategory section, List<AppItemViewModel> apps, bool first, bool last, AppSectionChrome c)
        => new(section, apps, first, last)
        {
            Corners = new CornerRadius(
                first ? c.Radius.TopLeft : 0, first ? c.Radius.TopRight : 0,
                last ? c.Radius.BottomRight : 0, last ? c.Radius.BottomLeft : 0),
            Edges = new Thickness(c.Border.Left, first ? c.Border.Top : 0, c.Border.Right, last ? c.Border.Bottom : 0),
            Divider = first ? c.Divider : default,
            BodyPadding = new Thickness(c.Body.Left, first ? c.Body.Top : 0, c.Body.Right, last ? c.Body.Bottom : c.RowSpacing),
            Gap = new Thickness(0, 0, 0, last ? c.SectionSpacing : 0),
        };
}
