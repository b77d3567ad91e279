using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Core.Features.Common.Interfaces
{
    /// <summary>
    /// The write boundary: one way to turn a write request into its result.
    /// </summary>
    public interface ISettingWriteStrategy
    {
        /// <summary>
        /// Reports progress through the given object while turning the request into a result.
        /// </summary>
        System.Threading.Tasks.Task<Jaltanix.Core.Features.Common.Models.SettingWriteResult> WriteAsync(Jaltanix.Core.Features.Common.Models.SettingWriteRequest request, ISettingWriteProgress progress);
    }
}
