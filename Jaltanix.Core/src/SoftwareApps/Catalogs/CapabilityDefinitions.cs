using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.Core.Features.SoftwareApps.Catalogs;

/// <summary>The Windows capabilities (Features on Demand) Jaltanix can remove.</summary>
public static class CapabilityDefinitions
{
    private static readonly ItemGroup Capabilities = new("Capabilities",
    [
        new ItemDefinition
        {
            Id = "capability-openssh-client",
            Name = "OpenSSH Client",
            // Without the "~~~~version" Windows adds, as the scan and the servicing statements compare it.
            CapabilityName = "OpenSSH.Client",
        },
    ]);

    public static ItemGroup GetWindowsCapabilities() => Capabilities;
}
