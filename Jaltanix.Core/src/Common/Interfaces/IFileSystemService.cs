namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>The file system, behind an interface so services can be tested with fakes.</summary>
public interface IFileSystemService
{
    string CombinePath(params string[] paths);

    bool FileExists(string path);

    bool DirectoryExists(string path);

    /// <summary>
    /// By default every name matches and subdirectories are not searched.
    /// </summary>
    string[] GetFiles(string directory, string searchPattern = "*", SearchOption searchOption = SearchOption.TopDirectoryOnly);

    string[] GetDirectories(string directory, string searchPattern = "*", SearchOption searchOption = SearchOption.TopDirectoryOnly);

    string GetFileName(string path);

    string GetFileNameWithoutExtension(string path);

    /// <summary>
    /// May return null, so callers must handle a path without a directory part.
    /// </summary>
    string? GetDirectoryName(string path);

    string? GetPathRoot(string path);

    string GetTempPath();

    long GetFileSize(string path);

    /// <summary>
    /// UTC, so comparisons are not shifted by the local time zone.
    /// </summary>
    DateTime GetLastWriteTimeUtc(string path);

    FileAttributes GetFileAttributes(string path);

    void SetFileAttributes(string path, FileAttributes attributes);

    void CreateDirectory(string path);

    void DeleteFile(string path);

    void DeleteDirectory(string path, bool recursive);

    void CopyFile(string source, string destination, bool overwrite);

    /// <summary>Moves a file over the destination, replacing any file already there.</summary>
    void MoveFileReplacing(string source, string destination);

    void CreateSymbolicLink(string link, string target);

    void ExtractZip(string zipPath, string destinationDirectory);

    Stream OpenRead(string path);

    string ReadAllText(string path);

    Task<string> ReadAllTextAsync(string path, CancellationToken cancellationToken = default);

    Task<byte[]> ReadAllBytesAsync(string path, CancellationToken cancellationToken = default);

    void WriteAllText(string path, string content);

    Task WriteAllTextAsync(string path, string content, CancellationToken cancellationToken = default);

    Task WriteAllBytesAsync(string path, byte[] bytes, CancellationToken cancellationToken = default);
}
