using System.IO.Enumeration;
using System.Text;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Localization;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Infrastructure.Features.Common.Services;
using Jaltanix.Tests.Infrastructure;
using Jaltanix.UI.Features.Common.Services;

namespace Jaltanix.Tests.UI;

/// <summary>
/// The profile service over an in-memory machine: files, preferences, the detected states, and an
/// apply that records what it was given and puts the machine in those states.
/// </summary>
internal sealed class ProfileWorld
{
    internal readonly MemoryFiles Files = new();
    internal readonly MemoryPreferences Preferences = new();
    internal readonly FakeDetection Machine = new();
    internal readonly CatalogPagesTests.FakePowerPlans Power = new();
    internal readonly FakeExecution Execution;
    internal readonly FakeBackups Backups = new();
    internal readonly FakeLog Log = new();
    internal readonly EchoLocalization Localization = new();
    internal readonly CatalogSettingsRegistry Registry = new();
    internal readonly ProfileService Profiles;

    internal ProfileWorld()
    {
        Execution = new FakeExecution(Machine);
        Profiles = new ProfileService(Log, Localization, Preferences, Files, new HomeUser(), Registry,
            Snapshot, new FileStore(Files), new MachineScope(), new ConfigFileWriter(Files),
            ConfigLoad, Execution, Backups);
    }

    internal ConfigLoadService ConfigLoad => new(Files, new ConfigMigrationService(), Registry, Log);

    internal SettingSnapshotSource Snapshot => new(Machine, new OptionProviderRegistry(), new FileStore(Files), Power);

    /// <summary>Puts a switch of the context menu catalog on or off.</summary>
    internal void Set(string settingId, bool on) => Machine.States[settingId] = TwoState.Label(ControlKind.Toggle, on);
}

/// <summary>Files in memory by full path; every call the services do not make is unsupported.</summary>
internal sealed class MemoryFiles : IFileSystemService
{
    internal readonly Dictionary<string, byte[]> Files = [];
    private readonly HashSet<string> _folders = [];

    public string CombinePath(params string[] paths) => string.Join('/', paths);
    public bool FileExists(string path) => Files.ContainsKey(path);
    public bool DirectoryExists(string path) => _folders.Contains(path);
    public string[] GetFiles(string directory, string searchPattern = "*", SearchOption searchOption = SearchOption.TopDirectoryOnly) =>
        [.. Files.Keys.Where(f => Path.GetDirectoryName(f) == directory && FileSystemName.MatchesSimpleExpression(searchPattern, Path.GetFileName(f)))];
    public string[] GetDirectories(string directory, string searchPattern = "*", SearchOption searchOption = SearchOption.TopDirectoryOnly) => throw new NotSupportedException();
    public string GetFileName(string path) => Path.GetFileName(path);
    public string GetFileNameWithoutExtension(string path) => Path.GetFileNameWithoutExtension(path);
    public string? GetDirectoryName(string path) => Path.GetDirectoryName(path);
    public string? GetPathRoot(string path) => throw new NotSupportedException();
    public string GetTempPath() => throw new NotSupportedException();
    public long GetFileSize(string path) => Files[path].Length;
    public DateTime GetLastWriteTimeUtc(string path) => DateTime.UnixEpoch;
    public FileAttributes GetFileAttributes(string path) => throw new NotSupportedException();
    public void SetFileAttributes(string path, FileAttributes attributes) => throw new NotSupportedException();
    public void CreateDirectory(string path) => _folders.Add(path);
    public void DeleteFile(string path) => Files.Remove(path);
    public void DeleteDirectory(string path, bool recursive) => throw new NotSupportedException();
    public void CopyFile(string source, string destination, bool overwrite) => throw new NotSupportedException();
    public void MoveFileReplacing(string source, string destination) => throw new NotSupportedException();
    public void CreateSymbolicLink(string link, string target) => throw new NotSupportedException();
    public void ExtractZip(string zipPath, string destinationDirectory) => throw new NotSupportedException();
    public Stream OpenRead(string path) => throw new NotSupportedException();
    public string ReadAllText(string path) => Encoding.UTF8.GetString(Files[path]);
    public Task<string> ReadAllTextAsync(string path, CancellationToken cancellationToken = default) => Task.FromResult(ReadAllText(path));
    public Task<byte[]> ReadAllBytesAsync(string path, CancellationToken cancellationToken = default) =>
        Files.TryGetValue(path, out var bytes) ? Task.FromResult(bytes) : Task.FromException<byte[]>(new FileNotFoundException(path));
    public void WriteAllText(string path, string content) => Files[path] = Encoding.UTF8.GetBytes(content);
    public Task WriteAllTextAsync(string path, string content, CancellationToken cancellationToken = default)
    {
        WriteAllText(path, content);
        return Task.CompletedTask;
    }
    public Task WriteAllBytesAsync(string path, byte[] bytes, CancellationToken cancellationToken = default)
    {
        Files[path] = bytes;
        return Task.CompletedTask;
    }
}

internal sealed class MemoryPreferences : IUserPreferencesService
{
    internal readonly Dictionary<string, object?> Values = [];
    public Task<Dictionary<string, object>> GetPreferencesAsync() => throw new NotSupportedException();
    public Task<OperationResult> SavePreferencesAsync(Dictionary<string, object> preferences) => throw new NotSupportedException();
    public Task<OperationResult> SetPreferenceAsync<T>(string key, T value)
    {
        Values[key] = value;
        return Task.FromResult(OperationResult.Succeeded());
    }
    public T GetPreference<T>(string key, T defaultValue) => Values.TryGetValue(key, out var value) ? (T)value! : defaultValue;
}

/// <summary>The detected state of each setting the test has set; every other one reads as undetermined.</summary>
internal sealed class FakeDetection : ICatalogDetectionService
{
    internal readonly Dictionary<string, LocKey> States = [];
    public Task<Dictionary<string, CatalogDetectionResult>> DetectAsync(IReadOnlyCollection<Setting> settings) =>
        Task.FromResult(settings.ToDictionary(setting => setting.Id, setting => States.TryGetValue(setting.Id, out var state)
            ? new CatalogDetectionResult(state, SettingDetectionOutcome.Matched)
            : new CatalogDetectionResult(null, SettingDetectionOutcome.Undetermined)));
    public event EventHandler? StatesChanged;
    public void NotifyStatesChanged() => StatesChanged?.Invoke(this, EventArgs.Empty);
}

internal sealed class FakeExecution(FakeDetection machine) : IConfigApplicationExecutionService
{
    internal readonly List<string> Applied = [];
    public Task<IReadOnlyList<string>> ApplySettingsQuietlyAsync(JaltanixConfigFile config, string name,
        bool createBackup, bool restartExplorer, bool restartRegional)
    {
        foreach (var item in config.SettingSections().SelectMany(section => section.Items))
        {
            Applied.Add(item.Id);
            machine.States[item.Id] = TwoState.Label(ControlKind.Toggle, item.IsSelected == true);
        }
        return Task.FromResult<IReadOnlyList<string>>([]);
    }
}

internal sealed class FakeBackups : IConfigurationService
{
    internal int Taken;
    public Task CreateUserBackupConfigAsync()
    {
        Taken++;
        return Task.CompletedTask;
    }
}

/// <summary>Each string is its key, followed by its arguments.</summary>
internal sealed class EchoLocalization : ILocalizationService
{
    public event EventHandler? LanguageChanged { add { } remove { } }
    public string GetString(string key, params object?[] args) => args.Length == 0 ? key : $"{key}:{string.Join(",", args)}";
    public bool HasString(string key) => false;
    public void SetLanguage(string language) { }
    public void KeepOnly(IReadOnlyCollection<string> prefixes) { }
}

internal sealed class HomeUser(string home = "/home") : IInteractiveUserService
{
    public bool IsOtsElevation => false;
    public string InteractiveUserSid => "S-1-5-21";
    public string GetInteractiveUserFolderPath(Environment.SpecialFolder folder) => home;
}

internal sealed class MachineScope(CatalogScope current = CatalogScope.CurrentMachine) : ICatalogScopeProvider
{
    public CatalogScope Current => current;
}
