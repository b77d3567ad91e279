namespace Jaltanix.Core.Features.SoftwareApps.Interfaces
{
    /// <summary>
    /// Builds the PowerShell batch statement for legacy Windows Capabilities.
    /// </summary>
    public interface ILegacyCapabilityService
    {
        /// <summary>
        /// Returns a statement that enables every capability in <paramref name="capabilityNames"/>.
        /// </summary>
        string BuildEnableStatement(IReadOnlyList<string> capabilityNames);
    }
}
