/*
 * Each member passes straight through to a single System.IO or System.IO.Compression call. This
 * lets services read and write the disk through an interface, and any exception those calls throw
 * reaches the caller unchanged.
 */
using System.IO.Compression;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Infrastructure.Features.Common.Services;

internal sealed class FileSystemService : IFileSystemService
{
    /// <summary>
    /// A rooted later segment discards the earlier ones. For example, combining C:\a and D:\b gives
    /// D:\b.
    /// </summary>
    public string CombinePath(params string[] paths) => Path.Combine(paths);

    public bool FileExists(string path) => File.Exists(path);

    public bool DirectoryExists(string path) => Directory.Exists(path);

    /// <summary>
    /// The returned paths include the directory that was passed in, not bare names.
    /// </summary>
    public string[] GetFiles(string directory, string searchPattern = "*", SearchOption searchOption = SearchOption.TopDirectoryOnly) =>
        Directory.GetFiles(directory, searchPattern, searchOption);

    public string[] GetDirectories(string directory, string searchPattern = "*", SearchOption searchOption = SearchOption.TopDirectoryOnly) =>
        Directory.GetDirectories(directory, searchPattern, searchOption);

    public string GetFileName(string path) => Path.GetFileName(path);

    public string GetFileNameWithoutExtension(string path) => Path.GetFileNameWithoutExtension(path);

    /// <summary>
    /// Returns an empty string for a bare file name and null for a root. This is why callers check
    /// for a non-empty result.
    /// </summary>
    public string? GetDirectoryName(string path) => Path.GetDirectoryName(path);

    public string? GetPathRoot(string path) => Path.GetPathRoot(path);

    public string GetTempPath() => Path.GetTempPath();

    /// <summary>
    /// FileInfo.Length throws when the file does not exist, rather than returning zero.
    /// </summary>
    public long GetFileSize(string path) => new FileInfo(path).Length;

    public DateTime GetLastWriteTimeUtc(string path) => File.GetLastWriteTimeUtc(path);

    public FileAttributes GetFileAttributes(string path) => File.GetAttributes(path);

    public void SetFileAttributes(string path, FileAttributes attributes) => File.SetAttributes(path, attributes);

    /// <summary>
    /// Also creates any missing parent folders, and does nothing when the folder already exists.
    /// </summary>
    public void CreateDirectory(string path) => Directory.CreateDirectory(path);

    /// <summary>
    /// File.Delete does not throw when the file is already gone.
    /// </summary>
    public void DeleteFile(string path) => File.Delete(path);

    public void DeleteDirectory(string path, bool recursive) => Directory.Delete(path, recursive);

    public void CopyFile(string source, string destination, bool overwrite) => File.Copy(source, destination, overwrite);

    /// <summary>
    /// Any existing file at the destination is replaced.
    /// </summary>
    public void MoveFileReplacing(string source, string destination) => File.Move(source, destination, overwrite: true);

    public void CreateSymbolicLink(string link, string target) => File.CreateSymbolicLink(link, target);

    /// <summary>
    /// Files already in the destination folder are overwritten by the archive's entries.
    /// </summary>
    public void ExtractZip(string zipPath, string destinationDirectory) =>
        ZipFile.ExtractToDirectory(zipPath, destinationDirectory, overwriteFiles: true);

    public Stream OpenRead(string path) => File.OpenRead(path);

    public string ReadAllText(string path) => File.ReadAllText(path);

    public Task<string> ReadAllTextAsync(string path, CancellationToken cancellationToken = default) =>
        File.ReadAllTextAsync(path, cancellationToken);

    public Task<byte[]> ReadAllBytesAsync(string path, CancellationToken cancellationToken = default) =>
        File.ReadAllBytesAsync(path, cancellationToken);

    public void WriteAllText(string path, string content) => File.WriteAllText(path, content);

    public Task WriteAllTextAsync(string path, string content, CancellationToken cancellationToken = default) =>
        File.WriteAllTextAsync(path, content, cancellationToken);

    public Task WriteAllBytesAsync(string path, byte[] bytes, CancellationToken cancellationToken = default) =>
        File.WriteAllBytesAsync(path, bytes, cancellationToken);
}
