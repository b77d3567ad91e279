using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Infrastructure.Features.Common.Utilities;

/// <summary>Removes folders of the working copy of the media.</summary>
internal static class WorkingFolder
{
    /// <summary>
    /// Deletes a folder and all it holds. Files copied off an ISO keep their read-only flag, which a
    /// recursive delete refuses, so every file is made writable first. A missing folder is no error.
    /// </summary>
    public static void Delete(IFileSystemService files, string folder)
    {
        if (!files.DirectoryExists(folder))
            return;
        foreach (var file in files.GetFiles(folder, "*", SearchOption.AllDirectories))
            files.SetFileAttributes(file, FileAttributes.Normal);
        files.DeleteDirectory(folder, recursive: true);
    }
}
