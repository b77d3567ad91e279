namespace Jaltanix.Core.Features.Common.Models;

/// <summary>A Jaltanix version, and whether it is newer than the running one.</summary>
public sealed record VersionInfo
{
    public string Version { get; init; } = string.Empty;
    public bool IsUpdateAvailable { get; init; }

    /// <summary>A release tag such as "v1.2.3".</summary>
    public static VersionInfo FromTag(string tag) => new() { Version = tag };

    /// <summary>By number, a leading "v" and any "-" or "+" suffix left out; a version that cannot be read is never newer.</summary>
    public bool IsNewerThan(VersionInfo other) =>
        TryParse(Version, out var mine) && TryParse(other.Version, out var theirs) && mine > theirs;

    private static bool TryParse(string text, out global::System.Version version) =>
        global::System.Version.TryParse(text.TrimStart('v', 'V').Split('-', '+')[0], out version!);
}
