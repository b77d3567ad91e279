using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>Applies setting choices to this machine.</summary>
public interface ISettingApplicationService
{
    /// <summary>
    /// Puts the setting in the action's state, together with the settings that state requires,
    /// enables and controls and those it resets, then restarts what they ask for. A setting that
    /// asks for confirmation is written only by a forced action.
    /// </summary>
    Task<SettingApplyResult> ApplyAsync(ApplyAction action);
}
