using System.Text.Json;

namespace Jaltanix.Core.Features.SoftwareApps.Models;

/// <summary>
/// The per-app install options as carried in one install's command line: the
/// default (<see cref="Defaults"/>) and each app deployed with settings other
/// than the defaults (<see cref="Apps"/>), keyed by catalog id.
/// </summary>
public sealed record InstallOptionsStore
{
    private InstallOptions _defaults = InstallOptions.Default;
    private Dictionary<string, InstallOptions> _apps = new(StringComparer.Ordinal);

    /// <summary>The default, used for every app without its own entry.</summary>
    public InstallOptions Defaults
    {
        get => _defaults;
        // A null Defaults, such as an explicit JSON null, falls back to Default, so the getter
        // never returns null.
        init => _defaults = value ?? InstallOptions.Default;
    }

    /// <summary>Keyed by catalog id; only apps deployed with non-default options.</summary>
    public Dictionary<string, InstallOptions> Apps
    {
        get => _apps;
        // A null Apps becomes an empty ordinal dictionary, so lookups never need a null check.
        init => _apps = value ?? new Dictionary<string, InstallOptions>(StringComparer.Ordinal);
    }

    /// <summary>The subset for just these apps; null when it would be identical to the defaults.</summary>
    public InstallOptionsStore? For(IEnumerable<string> appIds)
    {
        // Duplicate ids collapse. Ids absent from Apps are skipped and fall under Defaults.
        var ids = appIds.ToHashSet(StringComparer.Ordinal);
        var apps = Apps
            .Where(app => ids.Contains(app.Key))
            .ToDictionary(app => app.Key, app => app.Value, StringComparer.Ordinal);
        // Returning null lets callers omit the argument entirely. FromArgument maps a missing
        // argument back to null.
        return apps.Count == 0 && Defaults == InstallOptions.Default
            ? null
            : new InstallOptionsStore { Defaults = Defaults, Apps = apps };
    }

    /// <summary>Base64 of the JSON — one argv element, losing nothing to escaping.</summary>
    public string ToArgument() =>
        Convert.ToBase64String(JsonSerializer.SerializeToUtf8Bytes(this));

    /// <summary>An argument produced by ToArgument; null when it isn't one.</summary>
    public static InstallOptionsStore? FromArgument(string? argument)
    {
        if (string.IsNullOrEmpty(argument))
            return null;
        try
        {
            // A JSON literal null deserializes to null.
            return JsonSerializer.Deserialize<InstallOptionsStore>(Convert.FromBase64String(argument));
        }
        catch (Exception ex) when (ex is FormatException or JsonException)
        {
            // Only malformed Base64 or JSON maps to null. Any other exception propagates.
            return null;
        }
    }
}
