using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Core.Features.Common.Interfaces
{
    /// <summary>
    /// State detection contract. A detector reports the state of a setting as a string.
    /// </summary>
    public interface IStateDetector
    {
        /// <summary>
        /// Returns the setting's state as text, using the shared context for lookups.
        /// </summary>
        string Detect(Jaltanix.Core.Features.Common.Catalog.Setting setting, IDetectionContext context);
    }
}
