/*
 * Declares power plan activation by GUID, import of a predefined plan, and switching the active
 * plan.
 */
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Optimize.Models;

namespace Jaltanix.Core.Features.Optimize.Interfaces
{
    public interface IPowerPlanActivationService
    {
        /// <summary>
        /// Returns a success flag paired with a GUID string; planName is optional and defaults to
        /// null.
        /// </summary>
        Task<(bool Success, string Guid)> EnsureActivatedAsync(string powerPlanGuid, string planName = null);
        Task<PowerPlanImportResult> ImportPowerPlanAsync(PredefinedPowerPlan predefinedPlan);
        Task<bool> SetActivePowerPlanAsync(string powerPlanGuid);
    }
}
