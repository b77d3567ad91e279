using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

// Where Jaltanix keeps the Windows update it staged into an image, and how it finds the one target among them.
// The record names the target.
internal static class UpdateStaging
{
    // The record sits beside the folder as Updates-target.txt and holds the target's file name.
    internal const string TargetRecordSuffix = "-target.txt";
    /// <summary>
    /// This must equal $record in the install script.
    /// </summary>
    internal const string InstalledTargetRecord = @"C:\ProgramData\Jaltanix\Unattend\Updates-target.txt";

    /// <summary>
    /// During setup, $OEM$\$1 is copied to the system drive root, so this folder becomes
    /// C:\ProgramData\Jaltanix\Unattend\Updates.
    /// </summary>
    internal static string FolderOf(IFileSystemService files, string workingDirectory) => files.CombinePath(workingDirectory,
        @"sources\$OEM$\$1\ProgramData\Jaltanix\Unattend\Updates");

    /// <summary>
    /// The record sits beside the folder, not inside it: ...\Unattend\Updates plus -target.txt
    /// gives ...\Unattend\Updates-target.txt.
    /// </summary>
    internal static string TargetRecordOf(IFileSystemService files, string workingDirectory) =>
        FolderOf(files, workingDirectory) + TargetRecordSuffix;

    /// <summary>
    /// This returns null when the record is missing or blank, does not name an .msu, or names a
    /// file that is not in the folder.
    /// </summary>
    internal static string? TargetOf(IFileSystemService files, string workingDirectory)
    {
        var record = TargetRecordOf(files, workingDirectory);
        if (!files.FileExists(record))
            return null;
        var fileName = files.ReadAllText(record).Trim();
        var path = files.CombinePath(FolderOf(files, workingDirectory), fileName);
        return fileName.Length > 0
            && fileName.EndsWith(".msu", StringComparison.OrdinalIgnoreCase)
            && files.FileExists(path)
                ? path
                : null;
    }

    internal static string[] PackagesOf(IFileSystemService files, string workingDirectory)
    {
        var folder = FolderOf(files, workingDirectory);
        return files.DirectoryExists(folder)
            ? files.GetFiles(folder, "*.msu", SearchOption.TopDirectoryOnly)
            : [];
    }

    /// <summary>
    /// An .msu in the folder without a valid record does not count as staged.
    /// </summary>
    internal static bool IsStaged(IFileSystemService files, string workingDirectory) =>
        TargetOf(files, workingDirectory) is not null;
}
