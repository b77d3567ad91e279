using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Infrastructure.Features.Optimize.Services;

/// <summary>The options of a power-plan setting: the plans, keyed by their GUID.</summary>
public sealed class PowerPlanOptionProvider : IOptionProvider
{
    /// <summary>
    /// A plan copied onto another PC gets a new GUID but keeps its name, so either one names the
    /// same plan.
    /// </summary>
    public bool SameOption(Setting setting, DynamicOption first, DynamicOption second) =>
        string.Equals(first.Key, second.Key, StringComparison.OrdinalIgnoreCase)
        || first.Label == second.Label;

    public Effect EffectFor(Setting setting, DynamicOption option) => new PowerPlanEffect(option.Key);
}
