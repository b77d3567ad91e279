/*
 * Keeps the preferences as a dictionary of JSON elements. The dictionary is loaded lazily from the
 * file on first use and written back whole after each change. Every read or change of the
 * dictionary happens under _gate. SaveAsync copies it to a JSON string under that lock, then
 * writes the file under _saveLock, so only one write runs at a time. GetPreference deserializes
 * the stored element on each read, so one stored value can be read back as any type JSON can
 * convert it to.
 */
using System.Text.Json;
using Jaltanix.Core.Features.Common.Helpers;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>
/// The signed-in user's preferences, one JSON object in %LocalAppData%\Jaltanix\preferences.json.
/// Values are kept as JSON, so each reader gets them as the type it asks for.
/// </summary>
internal sealed class UserPreferencesService(IFileSystemService files, IInteractiveUserService interactiveUser, ILogService log)
    : IUserPreferencesService
{
    private static readonly JsonSerializerOptions Options = new() { WriteIndented = true };

    /// <summary>
    /// This serializes the file writes so they never overlap; it is a semaphore because the awaited
    /// write cannot sit inside a lock.
    /// </summary>
    private readonly SemaphoreSlim _saveLock = new(1, 1);
    private readonly object _gate = new();
    private Dictionary<string, JsonElement>? _values;

    private string FilePath => files.CombinePath(
        AppDataPaths.UserRoot(interactiveUser.GetInteractiveUserFolderPath(Environment.SpecialFolder.LocalApplicationData)),
        "preferences.json");

    public Task<Dictionary<string, object>> GetPreferencesAsync()
    {
        lock (_gate)
            return Task.FromResult(Values().ToDictionary(pair => pair.Key, pair => (object)pair.Value));
    }

    public Task<OperationResult> SavePreferencesAsync(Dictionary<string, object> preferences)
    {
        lock (_gate)
        {
            // Each value is serialized now, so later changes to the caller's objects do not reach
            // the stored preferences.
            _values = preferences.ToDictionary(pair => pair.Key, pair => JsonSerializer.SerializeToElement(pair.Value));
        }
        return SaveAsync();
    }

    public Task<OperationResult> SetPreferenceAsync<T>(string key, T value)
    {
        lock (_gate)
            Values()[key] = JsonSerializer.SerializeToElement(value);
        return SaveAsync();
    }

    /// <summary>A missing value, or one stored as another type, gives the default.</summary>
    public T GetPreference<T>(string key, T defaultValue)
    {
        lock (_gate)
        {
            if (!Values().TryGetValue(key, out var element))
                return defaultValue;
            try
            {
                // A stored JSON null deserializes to null, and that also gives the default.
                return element.Deserialize<T>() ?? defaultValue;
            }
            catch (Exception ex) when (ex is JsonException or InvalidOperationException or NotSupportedException)
            {
                return defaultValue;
            }
        }
    }

    private Dictionary<string, JsonElement> Values()
    {
        if (_values is not null)
            return _values;
        try
        {
            // A missing file leaves _values null, and so does a file whose whole content is the
            // JSON null; both become an empty dictionary below.
            _values = files.FileExists(FilePath)
                ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(files.ReadAllText(FilePath))
                : null;
        }
        catch (Exception ex) when (ex is JsonException or IOException or UnauthorizedAccessException)
        {
            // An unreadable file starts over with defaults rather than stopping the program.
            log.LogWarning($"Could not read the preferences, using defaults: {ex.Message}");
        }
        return _values ??= new Dictionary<string, JsonElement>();
    }

    private async Task<OperationResult> SaveAsync()
    {
        await _saveLock.WaitAsync().ConfigureAwait(false);
        try
        {
            string json;
            // The snapshot is taken under _gate so a concurrent Set cannot change the dictionary
            // while it is being serialized; the slower file write runs outside that lock.
            lock (_gate)
                json = JsonSerializer.Serialize(_values, Options);
            files.CreateDirectory(files.GetDirectoryName(FilePath)!);
            await files.WriteAllTextAsync(FilePath, json).ConfigureAwait(false);
            return OperationResult.Succeeded();
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            log.LogError("Could not save the preferences", ex);
            return OperationResult.Failed(ex.Message, ex);
        }
        finally
        {
            _saveLock.Release();
        }
    }
}
