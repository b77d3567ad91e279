using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Core.Features.Common.Interfaces
{
    /// <summary>
    /// Produces <see cref="IPrefetchableDetectionContext"/>s.
    /// </summary>
    public interface ISystemDetectionContextFactory
    {
        /// <summary>
        /// Create a new detection context.
        /// </summary>
        IPrefetchableDetectionContext Create();
    }
}
