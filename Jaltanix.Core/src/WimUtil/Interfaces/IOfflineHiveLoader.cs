namespace Jaltanix.Core.Features.WimUtil.Interfaces;

/// <summary>Loads the registry hives of a mounted image.</summary>
public interface IOfflineHiveLoader
{
    /// <summary>The hives stay loaded until the result is disposed.</summary>
    Task<IOfflineHives> LoadAsync(string mountDir, CancellationToken cancellationToken);
}
