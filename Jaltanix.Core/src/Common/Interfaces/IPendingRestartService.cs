/*
 * Tracks setting ids registered as needing a restart, with a pending flag and a clear.
 */
namespace Jaltanix.Core.Features.Common.Interfaces
{
    public interface IPendingRestartService
    {
        void Register(string settingId);
        bool IsPending { get; }
        System.Collections.Generic.IReadOnlyCollection<string> PendingSettingIds { get; }
        void Clear();
    }
}
