using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>Where drivers have to land on the media for Windows Setup to see them.</summary>
internal static class DriverStaging
{
    /// <summary>
    /// Setup copies "$OEM$\$$" into the Windows folder of the installed system, so these drivers
    /// end up under its Drivers folder.
    /// </summary>
    internal static string FolderOf(IFileSystemService files, string workingDirectory)
        => files.CombinePath(workingDirectory, "sources", "$OEM$", "$$", "Drivers");

    /// <summary>
    /// Checks only the "$OEM$" folder; the "$WinpeDriver$" folder is checked in HasAnyOnMedia.
    /// </summary>
    internal static bool IsStaged(IFileSystemService files, string workingDirectory)
    {
        return HasFiles(files, FolderOf(files, workingDirectory));
    }

    /// <summary>The folder Windows Setup loads drivers from while it runs.</summary>
    internal static string WinpeFolderOf(IFileSystemService files, string workingDirectory)
        => files.CombinePath(workingDirectory, "$WinpeDriver$");

    /// <summary>Whether any driver Windows Setup picks up exists on the media at all.</summary>
    internal static bool HasAnyOnMedia(IFileSystemService files, string workingDirectory)
        => IsStaged(files, workingDirectory) || HasFiles(files, WinpeFolderOf(files, workingDirectory));

    /// <summary>
    /// Counts files in all subfolders, so a tree holding only empty folders counts as empty.
    /// </summary>
    private static bool HasFiles(IFileSystemService files, string folder)
        => files.DirectoryExists(folder)
           && files.GetFiles(folder, "*", System.IO.SearchOption.AllDirectories).Length > 0;
}
