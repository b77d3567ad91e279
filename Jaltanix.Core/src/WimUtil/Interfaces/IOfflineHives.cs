namespace Jaltanix.Core.Features.WimUtil.Interfaces;

/// <summary>An image's hives while loaded; disposing unloads them.</summary>
public interface IOfflineHives : IAsyncDisposable
{
    /// <summary>The live path ("HKEY_LOCAL_MACHINE\SOFTWARE\...") as a path under the loaded hive;
    /// null when no loaded hive holds it.</summary>
    string? Map(string path);
}
