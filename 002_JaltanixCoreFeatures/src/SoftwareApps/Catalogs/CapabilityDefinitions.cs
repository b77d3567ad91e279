using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.Core.Features.SoftwareApps.Catalogs;

/// <summary>The Windows capabilities (Features on Demand) Jaltanix can remove.</summary>
public static class CapabilityDefinitions
{
    private static readonly ItemGroup Capabilities = new("Capabilities", []);

    public static ItemGroup GetWindowsCapabilities() => Capabilities;
}
