namespace Jaltanix.Core.Features.SoftwareApps.Models;

/// <summary>
/// Options applied while deploying an app.
/// </summary>
public sealed record InstallOptions
{
    /// <summary>
    /// All enum members start at their zero value and Interactive is false. Record equality
    /// compares these values, so any options equal to Default count as following the defaults.
    /// </summary>
    public static readonly InstallOptions Default = new();

    /// <summary>Where shell integration and Start Menu entries go.</summary>
    public InstallScope Scope { get; init; }

    /// <summary>Architecture to deploy.</summary>
    public InstallArchitecture Architecture { get; init; }

    /// <summary>Whether the app's installer may show its own UI.</summary>
    public bool Interactive { get; init; }

    /// <summary>
    /// The scope for portable deploys: user scope stays user, anything else is machine-wide.
    /// </summary>
    public InstallScope ScopeForPortable() =>
        Scope == InstallScope.User ? InstallScope.User : InstallScope.Machine;
}
