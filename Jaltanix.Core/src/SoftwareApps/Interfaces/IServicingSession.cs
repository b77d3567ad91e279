using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Core.Features.SoftwareApps.Interfaces
{
    /// <summary>
    /// Runs a batch of servicing statements and reports whether the whole batch succeeded.
    /// </summary>
    public interface IServicingSession
    {
        /// <summary>
        /// Executes each statement and returns true when the batch succeeded.
        /// </summary>
        Task<bool> RunAsync(IReadOnlyList<string> statements, string label, IProgress<TaskProgressDetail>? progress = null, CancellationToken cancellationToken = default);
    }
}
