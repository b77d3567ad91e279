using System.Globalization;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>
/// When closing the program asks for support: not before a week of use, then at most once a month.
/// The date of the next ask is kept in the preferences, in the "o" form.
/// </summary>
internal sealed class SupportAskSchedule(IUserPreferencesService preferences) : ISupportAskSchedule
{
    private const string NextAskKey = "SupportAskNextUtc";
    private static readonly TimeSpan FirstWait = TimeSpan.FromDays(7);
    private static readonly TimeSpan Interval = TimeSpan.FromDays(30);

    public async Task<bool> ShouldAskOnExitAsync()
    {
        var now = DateTime.UtcNow;
        if (DateTime.TryParse(preferences.GetPreference(NextAskKey, string.Empty), CultureInfo.InvariantCulture,
                DateTimeStyles.RoundtripKind, out var next))
            return now >= next.ToUniversalTime();

        // The first exit only starts the clock.
        await SetNextAsync(now + FirstWait);
        return false;
    }

    public Task MarkAskedAsync() => SetNextAsync(DateTime.UtcNow + Interval);

    private Task SetNextAsync(DateTime nextUtc) =>
        preferences.SetPreferenceAsync(NextAskKey, nextUtc.ToString("o", CultureInfo.InvariantCulture));
}
