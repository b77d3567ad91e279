namespace Jaltanix.Core.Features.SoftwareApps.Models;

/// <summary>Default leaves the choice to the installer.</summary>
public enum InstallScope
{
    Default,
    User,
    Machine,
}

/// <summary>Default leaves the choice to the installer.</summary>
public enum InstallArchitecture
{
    Default,
    X64,
    X86,
    Arm64,
}
