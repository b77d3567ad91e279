using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Core.Features.Common.Interfaces
{
    /// <summary>
    /// A context that can pre-load what a batch of settings will need before the detectors use them.
    /// </summary>
    public interface IPrefetchableDetectionContext : IDetectionContext
    {
        /// <summary>
        /// Loads ahead of time what detection of these settings will need, so the detectors can use
        /// it later.
        /// </summary>
        Task PrefetchAsync(IReadOnlyCollection<Setting> settings);
    }
}
