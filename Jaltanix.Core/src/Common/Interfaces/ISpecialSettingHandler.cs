using System.Threading.Tasks;

namespace Jaltanix.Core.Features.Common.Interfaces
{
    /// <summary>
    /// Typed handler for special settings whose apply path isn't the standard registry write.
    /// </summary>
    public interface ISpecialSettingHandler
    {
        /// <summary>
        /// Returns whether this handler applied the setting; the application service is optional.
        /// </summary>
        Task<bool> TryApplySpecialSettingAsync(string settingId, object value, ISettingApplicationService settingApplicationService = null);
    }
}
