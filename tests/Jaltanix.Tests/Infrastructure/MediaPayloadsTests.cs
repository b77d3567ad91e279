/*
 * Checks MediaPayloads.MediaPath, which maps a destination on the installed system to its place
 * under sources\$OEM$ on the install media, or returns null when the destination is refused.
 */
using Jaltanix.Infrastructure.Features.Autounattend.Helpers;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class MediaPayloadsTests
{
    private const string Media = "media";

    [Fact]
    public void Payload_destinations_map_into_the_oem_folders()
    {
        // Paths under C:\ go into $1 with the drive dropped, and paths under C:\Windows go into $$
        // with the Windows folder dropped, e.g. C:\Windows\Web\... becomes $$\Web\...
        Assert.Equal(Path.Combine(Media, "sources", "$OEM$", "$1", "Wallpapers", "Jaltanix", "Custom", "a.jpg"),
            MediaPayloads.MediaPath(Media, @"C:\Wallpapers\Jaltanix\Custom\a.jpg"));
        Assert.Equal(Path.Combine(Media, "sources", "$OEM$", "$$", "Web", "Wallpaper", "Jaltanix", "b.png"),
            MediaPayloads.MediaPath(Media, @"C:\Windows\Web\Wallpaper\Jaltanix\b.png"));
        // Scripts are accepted in the Custom subfolder of the unattend Scripts folder.
        Assert.Equal(Path.Combine(Media, "sources", "$OEM$", "$1", "ProgramData", "Jaltanix", "Unattend", "Scripts", "Custom", "x.ps1"),
            MediaPayloads.MediaPath(Media, @"C:\ProgramData\Jaltanix\Unattend\Scripts\Custom\x.ps1"));
    }

    /// <summary>
    /// Every case must give null. The case with no note uses a parent-folder step that would climb
    /// out of the Jaltanix folder.
    /// </summary>
    [Theory]
    [InlineData(@"C:\Users\a.jpg")]                                         // outside every payload root
    [InlineData(@"C:\Wallpapers\Jaltanix\notes.txt")]                       // not a picture
    [InlineData(@"C:\Wallpapers\Jaltanix\a\b\c.jpg")]                       // two folders deep
    [InlineData(@"C:\Wallpapers\Jaltanix\..\c.jpg")]
    [InlineData(@"C:\Wallpapers\Jaltanix\con.jpg")]                         // a device name
    [InlineData(@"C:\Wallpapers\Jaltanix\a.jpg.")]                          // Windows drops the dot
    [InlineData(@"C:\ProgramData\Jaltanix\Unattend\Scripts\Other\x.ps1")]   // scripts only in Custom
    public void Destinations_that_could_land_elsewhere_are_refused(string destination) =>
        Assert.Null(MediaPayloads.MediaPath(Media, destination));
}
