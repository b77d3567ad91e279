namespace Jaltanix.Core.Features.SoftwareApps.Interfaces
{
    /// <summary>
    /// Brings the machine into a usable winget state.
    /// </summary>
    public interface IWinGetBootstrapper
    {
        /// <summary>
        /// True when system-level WinGet is usable.
        /// </summary>
        bool IsSystemWinGetAvailable { get; }

        /// <summary>
        /// Ensures WinGet is usable. Returns true once it is; false when it could not be made usable.
        /// </summary>
        Task<bool> EnsureWinGetReadyAsync(CancellationToken cancellationToken = default);
    }
}
