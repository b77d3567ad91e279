using System.Threading.Tasks;

namespace Jaltanix.Core.Features.SoftwareApps.Interfaces;

/// <summary>
/// Service responsible for ensuring WinGet is ready on application startup.
/// </summary>
public interface IWinGetStartupService
{
    /// <summary>
    /// Ensures WinGet is ready on application startup.
    /// </summary>
    Task EnsureWinGetReadyOnStartupAsync();
}
