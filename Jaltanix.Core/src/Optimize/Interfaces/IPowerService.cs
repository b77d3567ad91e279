/*
 * Declares reads of the active and available power plans, deletion of a plan by GUID, and a
 * cleanup step.
 */
using Jaltanix.Core.Features.Optimize.Models;

namespace Jaltanix.Core.Features.Optimize.Interfaces
{
    public interface IPowerService
    {
        Task<PowerPlan> GetActivePowerPlanAsync();
        Task<IEnumerable<object>> GetAvailablePowerPlansAsync();
        Task<bool> DeletePowerPlanAsync(string powerPlanGuid);
        Task CleanupCorruptJaltanixPlanAsync();
    }
}
