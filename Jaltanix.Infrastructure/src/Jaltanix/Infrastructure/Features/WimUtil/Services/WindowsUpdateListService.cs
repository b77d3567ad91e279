using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.WimUtil.Interfaces;
using Jaltanix.Core.Features.WimUtil.Models;
using Jaltanix.Infrastructure.Features.Common.Services;

namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>
/// Loads the catalog of per-build Windows cumulative updates: the checkpoint-to-target UBR path to
/// each build's latest update. Tries the live updates.json first, and when that fails the newer of
/// the last good copy written after a live load and the snapshot bundled with the app.
/// </summary>
internal sealed class WindowsUpdateListService : IWindowsUpdateListService
{
    // The live feed, served off the updates branch's raw URL.
    private const string LiveUrl = "https://raw.githubusercontent.com/sytetor/Jaltanix/updates/updates/updates.json";
    /// <summary>
    /// GitHub's raw endpoint expects a User-Agent header, so requests carry this fixed one.
    /// </summary>
    private const string UserAgent = "Jaltanix-Updates-Loader";
    // File name of the last-good on-disk copy.
    private const string LastGoodFileName = "updates.json";

    private readonly ILogService _logService;
    private readonly TimeProvider _timeProvider;
    private readonly LiveJsonFeed<WindowsUpdateList> _feed;

    /// <summary>
    /// Null until the first load; after any load it is non-null, an empty list when nothing could
    /// be loaded.
    /// </summary>
    private IReadOnlyList<WindowsUpdateBuild>? _builds;
    /// <summary>
    /// Chooses which lifetime IsStale applies to the cached list.
    /// </summary>
    private bool _buildsAreLive;
    /// <summary>
    /// A TimeProvider timestamp, not a wall-clock time, so elapsed time stays correct if the system
    /// clock is changed.
    /// </summary>
    private long _loadedAt;
    private readonly SemaphoreSlim _loadLock = new(1, 1);

    // A live fetch is served from memory for this long before the next search re-fetches the feed.
    private static readonly TimeSpan LiveListLifetime = TimeSpan.FromHours(24);
    // A last-good or bundled fallback is retried sooner: it answers when there is no connection, and
    // a later search once the feed is reachable again should get the live list.
    private static readonly TimeSpan FallbackListLifetime = TimeSpan.FromHours(1);
    /// <summary>
    /// Web defaults match camelCase property names without regard to case.
    /// </summary>
    private static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web);
    // The snapshot bundled with the app, so a user with no connection can still find an update.
    private static readonly string BundledPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
        "Assets", "Updates", "updates.json");

    public WindowsUpdateListService(HttpClient httpClient, ILogService logService,
        IFileSystemService fileSystemService, IInteractiveUserService interactiveUserService, TimeProvider timeProvider)
        // No real back-off in production: a failed live fetch falls back to the last good copy or the
        // bundled snapshot right away rather than waiting.
        : this(httpClient, logService, fileSystemService, interactiveUserService, timeProvider, delay: null)
    {
    }

    /// <summary>
    /// The delay hook lets a caller supply a back-off between fetch attempts; null means none.
    /// </summary>
    internal WindowsUpdateListService(HttpClient httpClient, ILogService logService,
        IFileSystemService fileSystemService, IInteractiveUserService interactiveUserService, TimeProvider timeProvider,
        Func<int, CancellationToken, Task>? delay)
    {
        _logService = logService;
        _timeProvider = timeProvider;
        _feed = new LiveJsonFeed<WindowsUpdateList>(
            httpClient, logService, fileSystemService, interactiveUserService, delay,
            feedName: "Windows update list",
            liveUrl: LiveUrl,
            userAgent: UserAgent,
            lastGoodFileName: LastGoodFileName,
            parse: Parse);
    }

    /// <summary>
    /// Returns null when no newer update exists for this build and architecture, or when the lookup
    /// throws; callers never see an exception from here except through this null.
    /// </summary>
    public async Task<WindowsUpdate?> FindUpdateAsync(int build, int ubr, string architecture,
        CancellationToken cancellationToken = default)
    {
        try
        {
            // Several updates can exist for one build; the newest one (highest target UBR beyond
            // the build's own) is the one to take.
            return (await GetBuildsAsync(cancellationToken).ConfigureAwait(false))
                .Where(b => b.Build == build && string.Equals(b.Arch, architecture, StringComparison.OrdinalIgnoreCase))
                .SelectMany(b => b.Updates)
                .Where(u => u.TargetUbr > ubr)
                .OrderByDescending(u => u.TargetUbr)
                .FirstOrDefault();
        }
        catch (Exception ex)
        {
            _logService.LogWarning($"Could not look up a Windows update ({ex.Message}).");
            return null;
        }
    }

    /// <summary>
    /// Serves the build list: the cached copy while it is fresh, else reloaded. At MOST one load
    /// runs at a time (the lock) and a concurrent caller takes the freshly loaded copy instead of
    /// fetching it again. A live fetch's cached copy is served for at most LiveListLifetime, then
    /// reloaded; a last-good or bundled fallback's for FallbackListLifetime, so a recovered link
    /// gets the live list again. The lock is released through an explicit try/finally rather than
    /// 'lock', since an await cannot run inside a lock block.
    /// </summary>
    private async Task<IReadOnlyList<WindowsUpdateBuild>> GetBuildsAsync(CancellationToken cancellationToken)
    {
        // Unlocked fast path: a fresh cached list is returned without waiting on the lock.
        if (_builds is not null && !IsStale())
        {
            return _builds;
        }

        await _loadLock.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            // Another caller may have loaded a fresh copy while this one waited on the lock.
            if (_builds is not null && !IsStale())
            {
                return _builds;
            }

            // Any failure of the live fetch comes back as null here, which triggers the offline
            // fallback.
            var live = (await _feed.FetchAsync(cancellationToken).ConfigureAwait(false))?.Value;
            // Without a live list, the newest of the last-good and the bundled snapshot.
            var list = live ?? await LoadNewestOfflineAsync().ConfigureAwait(false);
            if (list is null)
            {
                _logService.LogWarning("No Windows update list available.");
            }
            // Only replace the current copy when this load produced a usable list: a failed load (no
            // live, last-good or bundled copy available) leaves the existing one serving until the
            // fallback lifetime retry, rather than dropping it.
            if (list is not null || _builds is null)
            {
                // Validation runs on every load, so an offline copy is filtered by the same rules
                // as the live feed.
                _builds = list is not null ? WindowsUpdateListValidator.Validate(list, _logService) : [];
                _buildsAreLive = live is not null;
            }
            // Set even when the load failed, so a failed attempt is not retried until the fallback
            // lifetime has passed.
            _loadedAt = _timeProvider.GetTimestamp();

            return _builds;
        }
        finally
        {
            _loadLock.Release();
        }
    }

    private async Task<WindowsUpdateList?> LoadNewestOfflineAsync()
    {
        // Both copies are loaded so their GeneratedAt values can be compared.
        var lastGood = await _feed.LoadLastGoodAsync().ConfigureAwait(false);
        var bundled = await _feed.LoadAsync(BundledPath, "the bundled snapshot").ConfigureAwait(false);
        if (lastGood is null || bundled is null)
        {
            return lastGood ?? bundled;
        }
        // On a tie the last-good copy wins.
        return bundled.GeneratedAt > lastGood.GeneratedAt ? bundled : lastGood;
    }

    private bool IsStale() =>
        _timeProvider.GetElapsedTime(_loadedAt) >= (_buildsAreLive ? LiveListLifetime : FallbackListLifetime);

    /// <summary>
    /// Returns null for a null document or any schema other than 1; a JSON syntax error throws
    /// instead.
    /// </summary>
    private static WindowsUpdateList? Parse(string json)
    {
        var list = JsonSerializer.Deserialize<WindowsUpdateList>(json, JsonOptions);
        // A feed with a schema this build does not read is treated as no feed rather than half-read.
        return list?.Schema == 1 ? list : null;
    }
}
