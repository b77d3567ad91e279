/*
 * Carries a settable IsApplying flag, which is passed to each setting write strategy.
 */
namespace Jaltanix.Core.Features.Common.Interfaces
{
    public interface ISettingWriteProgress
    {
        bool IsApplying { get; set; }

    }
}
