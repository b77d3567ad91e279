namespace Jaltanix.Core.Features.SoftwareApps.Interfaces
{
    /// <summary>
    /// Builds the PowerShell batch statement for Windows Optional Features.
    /// </summary>
    public interface IOptionalFeatureService
    {
        /// <summary>
        /// Returns a statement that enables every feature in <paramref name="featureNames"/>.
        /// </summary>
        string BuildEnableStatement(IReadOnlyList<string> featureNames);
    }
}
