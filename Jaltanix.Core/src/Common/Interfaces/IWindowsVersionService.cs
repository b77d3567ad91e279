namespace Jaltanix.Core.Features.Common.Interfaces
{
    /// <summary>
    /// Queries for the Windows OS build and version.
    /// </summary>
    public interface IWindowsVersionService
    {
        /// <summary>
        /// Gets the Windows build number (e.g. 26100).
        /// </summary>
        int GetWindowsBuildNumber();

        /// <summary>
        /// Gets the Windows build revision (UBR, e.g. 8246 for 26100.8246).
        /// </summary>
        int GetWindowsBuildRevision();

        /// <summary>
        /// Whether the OS is Windows 11.
        /// </summary>
        bool IsWindows11();
    }
}
