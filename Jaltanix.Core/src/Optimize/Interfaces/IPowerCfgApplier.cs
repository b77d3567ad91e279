using Jaltanix.Core.Features.Common.Catalog;

namespace Jaltanix.Core.Features.Optimize.Interfaces;

/// <summary>Writes power-plan setting values.</summary>
public interface IPowerCfgApplier
{
    /// <summary>Sets the value in the active plan, on mains, battery or both as the context says.</summary>
    bool Apply(PowerCfgTarget target, PowerContext context, int value);
}
