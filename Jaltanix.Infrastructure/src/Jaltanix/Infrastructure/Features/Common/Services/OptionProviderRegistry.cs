/*
 * Maps each OptionSource to its provider. Only PowerPlan has one, and any other value throws
 * ArgumentOutOfRangeException.
 */
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Infrastructure.Features.Optimize.Services;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>The option provider of each OptionSource.</summary>
public sealed class OptionProviderRegistry : IOptionProviderRegistry
{
    /// <summary>
    /// One instance is created with the registry and returned for every lookup.
    /// </summary>
    private readonly PowerPlanOptionProvider _powerPlans = new();

    public IOptionProvider For(OptionSource source) => source switch
    {
        OptionSource.PowerPlan => _powerPlans,
        _ => throw new ArgumentOutOfRangeException(nameof(source), source, null),
    };
}
