using System.Runtime.InteropServices;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Customize.Interfaces;
using Windows.Win32;
using Windows.Win32.UI.Shell;

namespace Jaltanix.Infrastructure.Features.Customize.Services;

/// <summary>The desktop background of the signed-in session.</summary>
internal sealed class WindowsThemeService(
    IWindowsRegistryService registry, ISystemParametersService systemParameters, ILogService log) : IWindowsThemeService
{
    private const int SetDesktopWallpaper = 0x0014;
    private const int UpdateAndBroadcast = 0x03;

    /// <summary>Sets the picture the registry names once more, so the desktop redraws with it.</summary>
    public bool RefreshDesktop() =>
        registry.GetValue(@"HKEY_CURRENT_USER\Control Panel\Desktop", "WallPaper") is string picture
        && systemParameters.SystemParametersInfo(SetDesktopWallpaper, 0, picture, UpdateAndBroadcast) != 0;

    /// <summary>The pictures in the folder become the desktop's slideshow.</summary>
    public bool SetSlideshow(string folder)
    {
        try
        {
            PInvoke.SHCreateItemFromParsingName(folder, 0, typeof(IShellItem).GUID, out var item);
            PInvoke.SHCreateShellItemArrayFromShellItem(item, typeof(IShellItemArray).GUID, out var items);
            var wallpaper = (IDesktopWallpaper)Activator.CreateInstance(Type.GetTypeFromCLSID(DesktopWallpaper.Clsid)!)!;
            wallpaper.SetSlideshow(items);
            return true;
        }
        catch (Exception ex) when (ex is COMException or FileNotFoundException or UnauthorizedAccessException)
        {
            log.LogWarning($"Could not make {folder} the desktop slideshow: {ex.Message}");
            return false;
        }
    }

    // Carrying pictures and albums with a config has no caller in the program yet.
    public string CurrentAlbum(Setting setting, IDetectionContext context) => throw new NotSupportedException();

    public bool Travels(string path) => throw new NotSupportedException();

    public string DestinationFor(string path) => throw new NotSupportedException();

    public string AlbumDestinationFor(string folder) => throw new NotSupportedException();
}
