using System.Net.Http;
using Jaltanix.Core.Features.Common.Helpers;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>A value fetched live from a feed.</summary>
internal sealed record LiveFeedResult<T>(T Value);

/// <summary>
/// A JSON document served over HTTP, with the last copy that parsed kept on disk in the
/// interactive user's app data for when the feed cannot be reached.
/// </summary>
internal sealed class LiveJsonFeed<T>(
    HttpClient http,
    ILogService log,
    IFileSystemService files,
    IInteractiveUserService interactiveUser,
    Func<int, CancellationToken, Task>? delay,
    string feedName,
    string liveUrl,
    string userAgent,
    string lastGoodFileName,
    Func<string, T?> parse) where T : class
{
    // With a back-off hook the fetch is tried this often; without one, once.
    private const int Attempts = 3;

    private string LastGoodPath => files.CombinePath(
        AppDataPaths.UserRoot(interactiveUser.GetInteractiveUserFolderPath(Environment.SpecialFolder.LocalApplicationData)),
        lastGoodFileName);

    /// <summary>
    /// The live document, or null when it could not be fetched or did not parse to a value. A
    /// document that parsed is saved as the last good copy.
    /// </summary>
    public async Task<LiveFeedResult<T>?> FetchAsync(CancellationToken cancellationToken)
    {
        var attempts = delay is null ? 1 : Attempts;
        for (var attempt = 1; ; attempt++)
        {
            try
            {
                using var request = new HttpRequestMessage(HttpMethod.Get, liveUrl);
                request.Headers.UserAgent.ParseAdd(userAgent);
                using var response = await http.SendAsync(request, cancellationToken).ConfigureAwait(false);
                response.EnsureSuccessStatusCode();
                var json = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                if (parse(json) is not { } value)
                {
                    // A document that parses to nothing will not change on a retry.
                    log.LogWarning($"The live {feedName} is not usable.");
                    return null;
                }

                await SaveLastGoodAsync(json).ConfigureAwait(false);
                return new LiveFeedResult<T>(value);
            }
            catch (Exception ex) when (!cancellationToken.IsCancellationRequested)
            {
                log.LogWarning($"Could not fetch the live {feedName} (attempt {attempt} of {attempts}): {ex.Message}");
                if (attempt >= attempts)
                    return null;
            }

            await delay!(attempt, cancellationToken).ConfigureAwait(false);
        }
    }

    /// <summary>The copy saved after the last successful fetch, or null.</summary>
    public Task<T?> LoadLastGoodAsync() => LoadAsync(LastGoodPath, "the last good copy");

    /// <summary>The document in a file, or null when it is missing or unreadable.</summary>
    public async Task<T?> LoadAsync(string path, string description)
    {
        if (!files.FileExists(path))
            return null;
        try
        {
            return parse(await files.ReadAllTextAsync(path).ConfigureAwait(false));
        }
        catch (Exception ex)
        {
            log.LogWarning($"Could not read {description} of the {feedName}: {ex.Message}");
            return null;
        }
    }

    private async Task SaveLastGoodAsync(string json)
    {
        try
        {
            var path = LastGoodPath;
            if (files.GetDirectoryName(path) is { } folder)
                files.CreateDirectory(folder);
            await files.WriteAllTextAsync(path, json).ConfigureAwait(false);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            // The live value is still good; only the offline fallback stays older.
            log.LogWarning($"Could not save the {feedName} for offline use: {ex.Message}");
        }
    }
}
