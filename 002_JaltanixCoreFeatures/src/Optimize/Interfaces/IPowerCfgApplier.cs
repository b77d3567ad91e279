namespace Jaltanix.Core.Features.Optimize.Interfaces;

/// <summary>Writes power-plan setting values.</summary>
public interface IPowerCfgApplier
{
}
