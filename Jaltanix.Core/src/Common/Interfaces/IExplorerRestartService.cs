/*
 * Declares an Explorer restart that reports an OperationResult, and two synchronous refresh
 * broadcasts, one for shell and one for theme.
 */
using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Core.Features.Common.Interfaces
{
    public interface IExplorerRestartService
    {
        System.Threading.Tasks.Task<Jaltanix.Core.Features.Common.Models.OperationResult> RestartAsync();
        void BroadcastShellRefresh();
        void BroadcastThemeRefresh();
    }
}
