namespace Jaltanix.Core.Features.Common.Catalog;

// One shipped Windows release with its base build number.
public sealed record WindowsRelease(string Name, int Build);

public static class WindowsReleases
{
    /// <summary>
    /// All must stay ordered newest first, or Latest returns the wrong release.
    /// </summary>
    public static WindowsRelease Latest => All[0];

    /// <summary>
    /// Matches only an exact base build, so a later patch build such as 26100 plus a revision gives
    /// null.
    /// </summary>
    public static WindowsRelease? ForBuild(int build) => All.FirstOrDefault(r => r.Build == build);

    // The effective build range for one named release: from its build upwards, with no upper bound.
    public static WinBuild TargetOf(int build) => new(build, int.MaxValue);

    /// <summary>
    /// Newest first; a new release goes at the top.
    /// </summary>
    public static readonly IReadOnlyList<WindowsRelease> All =
    [
        new("Windows 11 26H2", 26300),
        new("Windows 11 25H2", 26200),
        new("Windows 11 24H2", 26100),
        new("Windows 11 23H2", 22631),
        new("Windows 10 22H2", 19045),
    ];
}
