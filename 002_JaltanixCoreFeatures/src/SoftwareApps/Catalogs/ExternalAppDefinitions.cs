using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.Core.Features.SoftwareApps.Catalogs;

/// <summary>The apps Jaltanix installs through a package manager.</summary>
public static class ExternalAppDefinitions
{
    private static readonly ItemGroup Apps = new("External apps", []);

    public static ItemGroup GetExternalApps() => Apps;
}
