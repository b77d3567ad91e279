using System.Linq;

namespace Jaltanix.Core.Features.Common.Constants;

/// <summary>
/// What we consider a picture, and where the settings app puts one it carries for the
/// user.
/// </summary>
public static class PictureFileConstants
{
    // The extensions the picture picker filters to.
    private static readonly string[] Extensions =
    {
        ".jpg", ".jpeg", ".jpe", ".jfif", ".png", ".bmp", ".dib", ".gif", ".tif", ".tiff",
        ".wdp", ".jxr", ".webp", ".heic", ".heif", ".hif", ".avif",
    };
    /// <summary>
    /// Ignores case, so "photo.JPG" counts. The array stays the ordered source for FilePattern,
    /// which reads "*.jpg;*.jpeg;...".
    /// </summary>
    private static readonly System.Collections.Generic.HashSet<string> ExtensionSet
        = new(Extensions, System.StringComparer.OrdinalIgnoreCase);

    // The filter syntax the dialogs take: * and ? wildcards, ';' between patterns.
    public static readonly string FilePattern
        = string.Join(';', Extensions.Select(extension => "*" + extension));

    // Where Jaltanix gives a picture it carries for the user a home that belongs to it.
    public const string CarriedPictureFolder = @"C:\Wallpapers\Jaltanix";

    // The old home for carried pictures.
    public const string LegacyCarriedPictureFolder = @"C:\Windows\Web\Wallpaper\Jaltanix";

    /// <summary>
    /// Only the last extension counts. "a.jpg.txt" is not a picture, and a path with no extension
    /// never is.
    /// </summary>
    public static bool IsPicture(string path)
        => ExtensionSet.Contains(System.IO.Path.GetExtension(path));
}
