namespace Jaltanix.Core.Features.SoftwareApps.Interfaces
{
    /// <summary>
    /// Asks the user before the update policy is changed for an install.
    /// </summary>
    public interface IInstallConsent
    {
        /// <summary>
        /// Asks whether the update policy may be changed so the app can install.
        /// Returns false when the user declines.
        /// </summary>
        Task<bool> AllowUpdatePolicyChangeAsync(string appName);
    }
}
