using Jaltanix.Core.Features.SoftwareApps.Interfaces;

namespace Jaltanix.Infrastructure.Features.SoftwareApps.Services;

internal sealed class LegacyCapabilityService : ILegacyCapabilityService
{
    /// <summary>The catalog names a capability without the "~~~~version" that Windows adds to it.</summary>
    public string BuildEnableStatement(IReadOnlyList<string> capabilityNames) =>
        $"$names = {ServicingSession.Array(capabilityNames)}; " +
        "Get-WindowsCapability -Online | Where-Object { $names -contains ($_.Name -split '~')[0] } | Add-WindowsCapability -Online | Out-Null";
}
