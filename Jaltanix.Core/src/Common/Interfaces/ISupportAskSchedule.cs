using System.Threading.Tasks;

namespace Jaltanix.Core.Features.Common.Interfaces
{
    /// <summary>
    /// The exit-dialog ask schedule.
    /// </summary>
    public interface ISupportAskSchedule
    {
        /// <summary>
        /// Whether the ask is due on exit.
        /// </summary>
        Task<bool> ShouldAskOnExitAsync();

        /// <summary>
        /// Records the ask.
        /// </summary>
        Task MarkAskedAsync();
    }
}
