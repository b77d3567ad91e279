/*
 * Declares desktop theme operations: refreshing the desktop, setting a slideshow folder, reading a
 * setting's current album through a detection context, and mapping paths to destinations.
 */
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Core.Features.Customize.Interfaces
{
    public interface IWindowsThemeService
    {
        bool RefreshDesktop();
        bool SetSlideshow(string folder);
        string CurrentAlbum(Setting setting, IDetectionContext context);
        bool Travels(string path);
        string DestinationFor(string path);
        string AlbumDestinationFor(string folder);
    }
}
