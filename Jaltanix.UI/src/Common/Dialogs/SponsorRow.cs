/*
 * Keeps only Emerald and Gold sponsors that are still running, comparing tier names without regard
 * to case; a null list gives an empty result.
 */
using CommunityToolkit.WinUI.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.UI.Features.Common.Dialogs;

/// <summary>
/// Picks the current Emerald and Gold sponsors, Emerald first. A sponsor
/// whose end date has passed is left out.
/// </summary>
internal static class SponsorRow
{
    /// <summary>
    /// Uses the local date; the overload that takes today lets callers supply a fixed date.
    /// </summary>
    public static List<SponsorEntry> Pick(IEnumerable<SponsorEntry>? sponsors) =>
        Pick(sponsors, DateOnly.FromDateTime(DateTime.Now));

    public static List<SponsorEntry> Pick(IEnumerable<SponsorEntry>? sponsors, DateOnly today) =>
        [.. (sponsors ?? Enumerable.Empty<SponsorEntry>())
            .Where(s => !HasEnded(s, today) && (IsEmerald(s) || IsGold(s)))
            .OrderBy(s => IsEmerald(s) ? 0 : 1)];

    public static bool IsEmerald(SponsorEntry sponsor) =>
        string.Equals(sponsor.Tier, "emerald", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// An Ends value that is missing or not in yyyy-MM-dd form counts as not ended, so that sponsor
    /// stays. A valid end date drops the sponsor only from the following day, since the end day
    /// itself still counts.
    /// </summary>
    private static bool HasEnded(SponsorEntry sponsor, DateOnly today) =>
        DateOnly.TryParseExact(sponsor.Ends, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture,
            System.Globalization.DateTimeStyles.None, out var ends) && today > ends;

    private static bool IsGold(SponsorEntry sponsor) =>
        string.Equals(sponsor.Tier, "gold", StringComparison.OrdinalIgnoreCase);
}
