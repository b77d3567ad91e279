using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.WimUtil.Interfaces;

namespace Jaltanix.Tests.Infrastructure;

/// <summary>
/// Files held in memory by Windows path: sizes by path, text for the files read back. Folders are
/// the ones created and the ones files sit in. A path is under a folder after "\" or "/".
/// </summary>
internal sealed class MemoryFiles : IFileSystemService
{
    internal readonly Dictionary<string, long> Sizes = new(StringComparer.OrdinalIgnoreCase);
    internal readonly Dictionary<string, string> Texts = new(StringComparer.OrdinalIgnoreCase);
    internal readonly HashSet<string> Folders = new(StringComparer.OrdinalIgnoreCase);

    internal MemoryFiles With(string path, long size = 1, string? text = null)
    {
        Sizes[path] = size;
        if (text is not null)
            Texts[path] = text;
        return this;
    }

    private static bool IsUnder(string path, string folder) =>
        path.StartsWith(folder + "\\", StringComparison.OrdinalIgnoreCase) || path.StartsWith(folder + "/", StringComparison.OrdinalIgnoreCase);

    private static bool Matches(string path, string pattern) =>
        pattern == "*" || path.EndsWith(pattern.TrimStart('*'), StringComparison.OrdinalIgnoreCase);

    public string CombinePath(params string[] paths) => string.Join('\\', paths);
    public bool FileExists(string path) => Sizes.ContainsKey(path);
    public bool DirectoryExists(string path) => Folders.Contains(path) || Sizes.Keys.Concat(Folders).Any(p => IsUnder(p, path));
    public string[] GetFiles(string directory, string searchPattern = "*", SearchOption searchOption = SearchOption.TopDirectoryOnly) =>
        [.. Sizes.Keys.Where(p => IsUnder(p, directory) && Matches(p, searchPattern)
            && (searchOption == SearchOption.AllDirectories || !p[(directory.Length + 1)..].Contains('\\')))];
    public string[] GetDirectories(string directory, string searchPattern = "*", SearchOption searchOption = SearchOption.TopDirectoryOnly) =>
        [.. Sizes.Keys.Where(p => IsUnder(p, directory) && p[(directory.Length + 1)..].Contains('\\'))
            .Concat(Folders.Where(p => IsUnder(p, directory)))
            .Select(p => directory + "\\" + p[(directory.Length + 1)..].Split('\\')[0])
            .Distinct(StringComparer.OrdinalIgnoreCase)];
    public string? GetDirectoryName(string path) => path.LastIndexOf('\\') is var slash and > 0 ? path[..slash] : null;
    public string? GetPathRoot(string path) => path.Length > 2 && path[1] == ':' ? path[..3] : path[..1];
    public string GetTempPath() => @"C:\Temp";
    public long GetFileSize(string path) => Sizes[path];
    public void SetFileAttributes(string path, FileAttributes attributes) { }
    public void CreateDirectory(string path) => Folders.Add(path);
    public void DeleteFile(string path) => Sizes.Remove(path);

    public void DeleteDirectory(string path, bool recursive)
    {
        Folders.RemoveWhere(p => p.Equals(path, StringComparison.OrdinalIgnoreCase) || IsUnder(p, path));
        foreach (var file in Sizes.Keys.Where(p => IsUnder(p, path)).ToList())
            Sizes.Remove(file);
    }

    public string ReadAllText(string path) => Texts[path];
    public void CopyFile(string source, string destination, bool overwrite) => Sizes[destination] = Sizes[source];
    public string GetFileName(string path) => throw new NotSupportedException();
    public string GetFileNameWithoutExtension(string path) => throw new NotSupportedException();
    public DateTime GetLastWriteTimeUtc(string path) => throw new NotSupportedException();
    public FileAttributes GetFileAttributes(string path) => throw new NotSupportedException();
    public void MoveFileReplacing(string source, string destination) => throw new NotSupportedException();
    public void CreateSymbolicLink(string link, string target) => throw new NotSupportedException();
    public void ExtractZip(string zipPath, string destinationDirectory) => throw new NotSupportedException();
    public Stream OpenRead(string path) => throw new NotSupportedException();
    public Task<string> ReadAllTextAsync(string path, CancellationToken cancellationToken = default) => throw new NotSupportedException();
    public Task<byte[]> ReadAllBytesAsync(string path, CancellationToken cancellationToken = default) => throw new NotSupportedException();
    public void WriteAllText(string path, string content) => throw new NotSupportedException();
    public Task WriteAllTextAsync(string path, string content, CancellationToken cancellationToken = default) => throw new NotSupportedException();
    public Task WriteAllBytesAsync(string path, byte[] bytes, CancellationToken cancellationToken = default) => throw new NotSupportedException();
}

/// <summary>Records the dism.exe arguments; the exit code comes from the test.</summary>
internal sealed class FakeDism(List<string> calls, Func<string, int>? exitCode = null) : IDismProcessRunner
{
    public Task<(int ExitCode, string Output)> RunProcessWithProgressAsync(string fileName, string arguments,
        IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken)
    {
        calls.Add(arguments);
        return Task.FromResult((exitCode?.Invoke(arguments) ?? 0, string.Empty));
    }
}

/// <summary>Reports as they are made, in order (Progress&lt;T&gt; posts them later).</summary>
internal sealed class ListProgress<T> : IProgress<T>
{
    internal readonly List<T> Reports = [];
    public void Report(T value) => Reports.Add(value);
}
