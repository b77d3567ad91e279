using Jaltanix.Core.Features.WimUtil.Models;

namespace Jaltanix.Core.Features.WimUtil.Interfaces;

public interface IWindowsUpdateListService
{
    /// <summary>The newest update past this build's UBR for the architecture; null when none.</summary>
    Task<WindowsUpdate?> FindUpdateAsync(int build, int ubr, string architecture, CancellationToken cancellationToken = default);
}
