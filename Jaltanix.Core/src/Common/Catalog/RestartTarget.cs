namespace Jaltanix.Core.Features.Common.Catalog;

/// <summary>
/// What applying something restarts - the implementation names the thing
/// (a process, a service), never the UI noun it animates.
/// </summary>
public abstract record RestartTarget
{
    /// <summary>Does applying this target restart Explorer?</summary>
    public static bool IsExplorer(RestartTarget target)
        => target is RestartProcess process && RestartProcess.NamesExplorer(process.Name);

    /// <summary>Does applying this restart the regional settings process?</summary>
    public static bool IsRegional(RestartTarget target)
        => target is RestartProcess process
           && process.Name.Equals(RestartProcess.IntlName, System.StringComparison.OrdinalIgnoreCase);
}

/// <summary>Killed and started again so a changed setting takes effect.</summary>
/// <param name="Name">The process name, extension-free - <c>Explorer</c>, not <c>Explorer.exe</c>.</param>
public sealed record RestartProcess(string Name) : RestartTarget
{
    /// <summary>
    /// Matched ignoring case, so "explorer" counts. "Explorer.exe" does not, and neither does a
    /// RestartService with this name.
    /// </summary>
    public const string ExplorerName = "Explorer";
    /// <summary>
    /// IsRegional compares this ignoring case. Like every RestartProcess name, it has no extension.
    /// </summary>
    public const string IntlName = "intl";

    /// <summary>Does this name the shell, ignoring case?</summary>
    public static bool NamesExplorer(string name)
        => string.Equals(name, ExplorerName, System.StringComparison.OrdinalIgnoreCase);
}

/// <summary>Stopped and started again.</summary>
public sealed record RestartService(string Name) : RestartTarget;
