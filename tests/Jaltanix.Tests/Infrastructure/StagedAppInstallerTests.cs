using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.Infrastructure.Features.SoftwareApps.Services;
using Jaltanix.Tests.UI;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class StagedAppInstallerTests
{
    /// <summary>A staged folder in memory: text files by path and the folders named; extracts, links and deletes are recorded.</summary>
    private sealed class StagedFiles : IFileSystemService
    {
        internal readonly Dictionary<string, string> Files = new(StringComparer.OrdinalIgnoreCase);
        internal readonly List<string> Folders = [];
        internal readonly List<string> Done = [];

        private static string Parent(string path) => path[..path.LastIndexOf('\\')];

        public string CombinePath(params string[] paths) => string.Join('\\', paths);
        public bool DirectoryExists(string path) => Folders.Concat(Files.Keys).Any(known => (known + '\\').StartsWith(path + '\\'));
        public string[] GetFiles(string directory, string searchPattern = "*", SearchOption searchOption = SearchOption.TopDirectoryOnly) =>
            [.. Files.Keys.Where(file => Parent(file) == directory)];
        public string[] GetDirectories(string directory, string searchPattern = "*", SearchOption searchOption = SearchOption.TopDirectoryOnly) =>
            [.. Folders.Where(folder => Parent(folder) == directory)];
        public string GetFileName(string path) => path[(path.LastIndexOf('\\') + 1)..];
        public string GetFileNameWithoutExtension(string path) => Path.GetFileNameWithoutExtension(GetFileName(path));
        public string? GetDirectoryName(string path) => Parent(path);
        public Task<string> ReadAllTextAsync(string path, CancellationToken cancellationToken = default) => Task.FromResult(Files[path]);
        public void CreateDirectory(string path) { }
        public void ExtractZip(string zipPath, string destinationDirectory) => Done.Add($"extract {zipPath} to {destinationDirectory}");
        public void CreateSymbolicLink(string link, string target) => Done.Add($"link {link}");
        public void DeleteDirectory(string path, bool recursive) => Done.Add($"delete {path}");

        public bool FileExists(string path) => throw new NotSupportedException();
        public string? GetPathRoot(string path) => throw new NotSupportedException();
        public string GetTempPath() => throw new NotSupportedException();
        public long GetFileSize(string path) => throw new NotSupportedException();
        public DateTime GetLastWriteTimeUtc(string path) => throw new NotSupportedException();
        public FileAttributes GetFileAttributes(string path) => throw new NotSupportedException();
        public void SetFileAttributes(string path, FileAttributes attributes) => throw new NotSupportedException();
        public void DeleteFile(string path) => throw new NotSupportedException();
        public void CopyFile(string source, string destination, bool overwrite) => throw new NotSupportedException();
        public void MoveFileReplacing(string source, string destination) => throw new NotSupportedException();
        public Stream OpenRead(string path) => throw new NotSupportedException();
        public string ReadAllText(string path) => throw new NotSupportedException();
        public Task<byte[]> ReadAllBytesAsync(string path, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public void WriteAllText(string path, string content) => throw new NotSupportedException();
        public Task WriteAllTextAsync(string path, string content, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task WriteAllBytesAsync(string path, byte[] bytes, CancellationToken cancellationToken = default) => throw new NotSupportedException();
    }

    private sealed class QuietShell : IWindowsUIManagementService
    {
        public void BroadcastEnvironmentChange() { }
    }

    [Fact]
    public async Task A_portable_zip_is_unpacked_and_linked_and_an_exe_ending_with_3010_counts_as_installed()
    {
        var files = new StagedFiles();
        files.Folders.AddRange([@"C:\Media\Apps\Tool", @"C:\Media\Apps\Setup"]);
        files.Files[@"C:\Media\Apps\Tool\tool.zip"] = "";
        files.Files[@"C:\Media\Apps\Tool\tool.yaml"] =
            "PackageIdentifier: Tool.Portable\nPackageName: Tool\nInstallerType: zip\nNestedInstallerType: portable\n" +
            "NestedInstallerFiles:\n- RelativeFilePath: tool.exe\n  PortableCommandAlias: tool\n";
        files.Files[@"C:\Media\Apps\Setup\setup.exe"] = "";
        files.Files[@"C:\Media\Apps\Setup\setup.yaml"] = "PackageIdentifier: Setup.App\nInstallerType: exe\nInstallerSwitches:\n  Silent: /quiet\n";
        var processes = new FakeProcesses(run => run.StartsWith(@"C:\Media\Apps\Setup\setup.exe") ? 3010 : 0);
        var registry = new FakeRegistry();
        var options = new InstallOptionsService(new MemoryPreferences());
        options.BeginSession(new InstallOptionsStore { Defaults = new() { Scope = InstallScope.User } });
        var installer = new StagedAppInstaller(files, registry, processes, null!, new QuietShell(), new FakeLog(),
            new EchoLocalization(), options, new HomeUser());

        var staged = installer.FindAll(@"C:\Media\Apps");
        Assert.Equal(["Tool", "Setup"], staged.Select(found => found.Name));
        foreach (var found in staged)
            Assert.True(await installer.InstallAsync(found));

        const string package = @"/home\Microsoft\WinGet\Packages\Tool.Portable_Microsoft.Winget.Source_8wekyb3d8bbwe";
        Assert.Equal(
        [
            $@"extract C:\Media\Apps\Tool\tool.zip to {package}",
            @"link /home\Microsoft\WinGet\Links\tool.exe",
            @"delete C:\Media\Apps\Tool",
            @"delete C:\Media\Apps\Setup",
        ], files.Done);
        Assert.Contains(@"C:\Media\Apps\Setup\setup.exe /quiet", processes.Runs);
        Assert.Equal(@"/home\Microsoft\WinGet\Links", registry.GetValue(@"HKEY_CURRENT_USER\Environment", "Path"));
        Assert.Equal("Tool", registry.GetValue(
            @"HKEY_CURRENT_USER\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Tool.Portable_Microsoft.Winget.Source_8wekyb3d8bbwe", "DisplayName"));
    }
}
