namespace Jaltanix.Core.Features.WimUtil.Interfaces;

/// <summary>Removes the chosen apps from a mounted image.</summary>
public interface IOfflineAppRemover
{
}
