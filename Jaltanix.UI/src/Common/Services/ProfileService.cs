/*
 * Keeps named sets of machine settings as .jaltanix files in a Profiles folder under the
 * interactive user's local app data, and builds the Focus, Everyday and Before Jaltanix profiles
 * on demand. Saving captures the machine's current values through the snapshot source and writes
 * them through the file store and config writer. Switching loads a profile, filters it for this
 * system and matches each item to the catalog. It compares the items with the machine, applies
 * only those not already equal, then compares again to find what still differs. The active profile
 * id and a failure flag live in user preferences. `_gate` lets only one apply run at a time, while
 * `_writeGate` queues writes through the config writer.
 */
using System.Text.Json;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Constants;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Helpers;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.UI.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Models;

namespace Jaltanix.UI.Features.Common.Services;

/// <summary>
/// Owns the settings profiles: listing, saving, importing, exporting and
/// deleting them, and switching to or reapplying one.
///
/// A profile is a .jaltanix file holding only its settings parts. Switching
/// applies only the settings that differ from the machine's current state.
/// </summary>
public sealed class ProfileService : IProfileService
{
    /// The built-in profile files sit beside the user's own, in Builtin, so
    /// neither can be mistaken for the other.
    internal const string FocusId = "builtin:focus";
    internal const string EverydayId = "builtin:everyday";
    internal const string BeforeJaltanixId = "builtin:before-jaltanix";

    /// <summary>
    /// File names without extension; BuiltinPath adds ".jaltanix" and places them in the Builtin
    /// subfolder.
    /// </summary>
    private const string FocusFile = "focus";
    private const string EverydayDefaultsFile = "everyday-defaults";
    private const string BeforeJaltanixFile = "before-jaltanix";

    /// <summary>
    /// Checked against the trimmed name in IsNameAvailable, so surrounding spaces do not count
    /// toward the limit.
    /// </summary>
    public const int MaxNameLength = 60;

    private readonly ILogService _logService;
    private readonly ILocalizationService _localization;
    private readonly IUserPreferencesService _preferences;
    private readonly IFileSystemService _fileSystem;
    private readonly IInteractiveUserService _interactiveUser;
    private readonly ICatalogSettingsRegistry _registry;
    private readonly ISettingSnapshotSource _snapshot;
    private readonly IFileStore _fileStore;
    private readonly ICatalogScopeProvider _scopes;
    private readonly IConfigFileWriter _configFiles;
    private readonly IConfigLoadService _configLoad;
    private readonly IConfigApplicationExecutionService _execution;
    private readonly IConfigurationService _configuration;
    /// <summary>
    /// Taken with a zero timeout in ApplyAsync, so a second switch started while one runs is turned
    /// away at once instead of queuing.
    /// </summary>
    private readonly SemaphoreSlim _gate = new(1, 1);
    /// <summary>
    /// Awaited normally in WriteChoicesAsync, so concurrent saves and built-in rebuilds queue for
    /// the config writer one after another.
    /// </summary>
    private readonly SemaphoreSlim _writeGate = new(1, 1);
    /// <summary>
    /// Only grows: each apply unions its reboot-needing setting names into it, and duplicates
    /// collapse.
    /// </summary>
    private IReadOnlyList<string> _pendingReboot = [];
    // The drifting profile is read on every drift check, so it is kept keyed
    // on path, size and write time and read again only when one of them changes.
    private ParsedProfile? _driftProfile;

    public ProfileService(
        ILogService logService,
        ILocalizationService localization,
        IUserPreferencesService preferences,
        IFileSystemService fileSystem,
        IInteractiveUserService interactiveUser,
        ICatalogSettingsRegistry registry,
        ISettingSnapshotSource snapshot,
        IFileStore fileStore,
        ICatalogScopeProvider scopes,
        IConfigFileWriter configFiles,
        IConfigLoadService configLoad,
        IConfigApplicationExecutionService execution,
        IConfigurationService configuration)
    {
        _logService = logService;
        _localization = localization;
        _preferences = preferences;
        _fileSystem = fileSystem;
        _interactiveUser = interactiveUser;
        _registry = registry;
        _snapshot = snapshot;
        _fileStore = fileStore;
        _scopes = scopes;
        _configFiles = configFiles;
        _configLoad = configLoad;
        _execution = execution;
        _configuration = configuration;
    }

    /// <summary>
    /// Raised after a delete, after a save or import, after Before Jaltanix is built, and twice per
    /// apply: once as it turns busy and once after its result is recorded.
    /// </summary>
    public event EventHandler? Changed;

    /// <summary>
    /// True only while ApplyAsync holds `_gate`; listeners learn of both transitions through
    /// Changed.
    /// </summary>
    public bool IsBusy { get; private set; }

    /// The profile that was applied last, or none.
    public string? ActiveProfileId => ActiveProfileIdIn(_preferences);

    /// Whether the last switch failed.
    public bool LastSwitchFailed => LastSwitchFailedIn(_preferences);

    public IReadOnlyList<string> PendingReboot => _pendingReboot;

    /// <summary>
    /// Worked out afresh on each access from the interactive user's local app data folder, with
    /// "Profiles" appended.
    /// </summary>
    private string Folder => FolderFor(_interactiveUser, _fileSystem);

    private string BuiltinFolder => BuiltinFolderIn(_fileSystem, Folder);

    /// <summary>
    /// Rebuilds the list from disk on every call; Find, FindById, IsNameAvailable and Written all
    /// go through it.
    /// </summary>
    public IReadOnlyList<SettingsProfile> GetProfiles() => List(_localization, _fileSystem, Folder);

    /// <summary>The active profile id as stored in the preferences, or none.</summary>
    internal static string? ActiveProfileIdIn(IUserPreferencesService preferences)
    {
        // An unset preference and a stored empty string both read as no active profile, which is
        // how DeleteAsync clears it.
        var id = preferences.GetPreference("ActiveProfile", string.Empty);
        return id is { Length: > 0 } value ? value : null;
    }

    /// Whether the last switch failed, as stored in the preferences.
    internal static bool LastSwitchFailedIn(IUserPreferencesService preferences)
    {
        // Reads false when the flag was never stored.
        return preferences.GetPreference("ActiveProfileFailed", false);
    }

    /// <summary>
    /// Static and given its services as arguments, so the folder can be worked out without a
    /// ProfileService instance.
    /// </summary>
    internal static string FolderFor(
        IInteractiveUserService interactiveUser,
        IFileSystemService fileSystem) =>
        fileSystem.CombinePath(AppDataPaths.UserRoot(
            interactiveUser.GetInteractiveUserFolderPath(Environment.SpecialFolder.LocalApplicationData)), "Profiles");

    private static string BuiltinFolderIn(IFileSystemService fileSystem, string folder) =>
        fileSystem.CombinePath(folder, "Builtin");

    /// <summary>
    /// Order of the list: Focus, Everyday, Before Jaltanix if its file exists, then user files. For
    /// a user profile the id and the name are both the file name without extension, so
    /// FindById(name) finds it.
    /// </summary>
    internal static IReadOnlyList<SettingsProfile> List(
        ILocalizationService localization,
        IFileSystemService fileSystem,
        string folder)
    {
        var builtin = BuiltinFolderIn(fileSystem, folder);

        // Focus and Everyday have no file path here; LoadAsync builds them from the machine each
        // time they are loaded.
        var list = new List<SettingsProfile>
        {
            new(FocusId, localization.GetString("Profiles_Builtin_Focus"),
                ProfileKind.Focus, null,
                localization.GetString("Profiles_Builtin_Focus_Description")),
            new(EverydayId, localization.GetString("Profiles_Builtin_Everyday"),
                ProfileKind.Everyday, null,
                localization.GetString("Profiles_Builtin_Everyday_Description")),
        };

        // Exists once it has been built from the oldest backup, so the
        // settings the user started from can always be returned to.
        var beforeJaltanix = fileSystem.CombinePath(builtin, $"{BeforeJaltanixFile}.jaltanix");
        // Before Jaltanix is listed only when its file exists, so on a machine without a backup
        // the list has just the two other built-ins plus user files.
        if (fileSystem.FileExists(beforeJaltanix))
        {
            list.Add(new SettingsProfile(
                BeforeJaltanixId, localization.GetString("Profiles_Builtin_BeforeJaltanix"),
                ProfileKind.BeforeJaltanix, beforeJaltanix,
                localization.GetString("Profiles_Builtin_BeforeJaltanix_Description")));
        }

        // A missing Profiles folder simply yields no user profiles rather than an error.
        if (fileSystem.DirectoryExists(folder))
        {
            // TopDirectoryOnly keeps the Builtin subfolder's files out of the user list. Sorting
            // is case-insensitive in the current culture, so "alpha" comes before "Beta".
            list.AddRange(fileSystem.GetFiles(folder, "*.jaltanix", SearchOption.TopDirectoryOnly)
                .Select(path => fileSystem.GetFileNameWithoutExtension(path))
                .Order(StringComparer.CurrentCultureIgnoreCase)
                .Select(name => new SettingsProfile(name, name, ProfileKind.User,
                    fileSystem.CombinePath(folder, $"{name}.jaltanix"))));
        }

        return list;
    }

    /// <summary>
    /// The first profile in list order that matches wins, and the tests are the exact id, the
    /// display name, or the id with "builtin:" prefixed. Because built-ins come first,
    /// Find("focus") returns builtin:focus even when a user file focus.jaltanix exists.
    /// </summary>
    public SettingsProfile? Find(string nameOrId) => GetProfiles().FirstOrDefault(p =>
        string.Equals(p.Id, nameOrId, StringComparison.OrdinalIgnoreCase) ||
        string.Equals(p.Name, nameOrId, StringComparison.CurrentCultureIgnoreCase) ||
        string.Equals(p.Id, $"builtin:{nameOrId}", StringComparison.OrdinalIgnoreCase));

    public SettingsProfile? FindById(string id) => GetProfiles()
        .FirstOrDefault(p => string.Equals(p.Id, id, StringComparison.OrdinalIgnoreCase));

    /// <summary>
    /// Both the name rules and the clash check apply to the trimmed name, which is also what
    /// SaveAsync and WriteAsync use for the path.
    /// </summary>
    public bool IsNameAvailable(string name)
    {
        var trimmed = name.Trim();
        // Example: "  Work  " trims to "Work" and passes these checks; "Work." fails the
        // trailing-dot rule; an empty or all-space name fails the length rule; a 61-character name
        // fails too.
        if (trimmed is not { Length: > 0 and <= MaxNameLength } ||
            trimmed.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 ||
            trimmed.EndsWith('.') ||
            WindowsFileNames.IsReservedDeviceName(trimmed))
        {
            return false;
        }

        // Uses Find, so "everyday" is taken even with no such file, because it matches
        // builtin:everyday through the prefix test.
        return Find(trimmed) is null;
    }

    /// <summary>
    /// Nothing is written if initializing the registry or capturing fails; the error is logged and
    /// null returned.
    /// </summary>
    public async Task<SettingsProfile?> SaveCurrentAsync(string name)
    {
        IReadOnlyList<SettingChoice> choices;
        try
        {
            // The registry must be initialized before capturing, as PlanAsync, FocusAsync and
            // EverydayDefaultsAsync also do first.
            await _registry.InitializeAsync();
            choices = await _snapshot.CaptureAsync(CatalogScope.CurrentMachine);
        }
        catch (Exception ex)
        {
            _logService.Log(
                LogLevel.Error,
                $"Could not save profile '{name}': {ex.Message}");
            return null;
        }

        // The name is passed through untrimmed; SaveAsync trims it for the path and for the
        // lookup.
        return await SaveAsync(name, choices);
    }

    /// <summary>
    /// Returns null on any exception, or when Written cannot find the trimmed name among the listed
    /// profiles afterward.
    /// </summary>
    public async Task<SettingsProfile?> SaveAsync(string name, IReadOnlyList<SettingChoice> settings)
    {
        try
        {
            _fileSystem.CreateDirectory(Folder);
            // Goes through WriteChoicesAsync, so only settings of settings features end up in the
            // file.
            await WriteChoicesAsync(settings, PathFor(name.Trim()));

            return Written(name);
        }
        catch (Exception ex)
        {
            _logService.Log(LogLevel.Error, $"Could not save profile '{name}': {ex.Message}");
            return null;
        }
    }

    /// <summary>
    /// A file that cannot be read or parsed yields null here without a log entry from this method.
    /// </summary>
    public async Task<SettingsProfile?> AddFromFileAsync(string filePath, string name)
    {
        // The imported file is not matched against the catalog or filtered here; that happens when
        // the profile is applied.
        var config = await _configLoad.ReadConfigurationAsync(filePath);
        if (config is null)
        {
            return null;
        }

        try
        {
            _fileSystem.CreateDirectory(Folder);

            // Written as plain JSON through WriteAsync, so unlike SaveAsync it is not limited to
            // settings features and does not take `_writeGate`.
            return await WriteAsync(name, SettingsOnly(config));
        }
        catch (Exception ex)
        {
            _logService.Log(LogLevel.Error, $"Could not add profile '{name}' from {filePath}: {ex.Message}");
            return null;
        }
    }

    /// <summary>
    /// Returns false on any failure, including a user profile whose file has vanished, since
    /// reading it throws and is caught below.
    /// </summary>
    public async Task<bool> ExportAsync(SettingsProfile profile, string destination)
    {
        try
        {
            // File-backed profiles are copied byte for byte. Focus and Everyday are built now
            // (rewriting their Builtin files) and serialized.
            if (HasFile(profile))
            {
                await _fileSystem.WriteAllBytesAsync(destination, await _fileSystem.ReadAllBytesAsync(profile.FilePath!));
            }
            else
            {
                // Null means the profile could not be built, for example when the embedded
                // defaults could not be read for Everyday.
                var file = await LoadAsync(profile);
                if (file is null)
                {
                    return false;
                }

                await _fileSystem.WriteAllTextAsync(destination,
                    JsonSerializer.Serialize(file, ConfigFileConstants.JsonOptions));
            }

            return true;
        }
        catch (Exception ex)
        {
            _logService.Log(LogLevel.Error, $"Could not export profile '{profile.Name}': {ex.Message}");
            return false;
        }
    }

    /// <summary>
    /// Does nothing for built-ins or a profile without a path, and raises no Changed then;
    /// exceptions from DeleteFile are not caught here.
    /// </summary>
    public async Task DeleteAsync(SettingsProfile profile)
    {
        // The Kind check alone keeps the Before Jaltanix file from ever being deleted here.
        if (profile.Kind != ProfileKind.User || profile.FilePath is not { } path)
        {
            return;
        }

        _fileSystem.DeleteFile(path);
        // Clears the active id so it no longer names a missing file; the failure flag is left as
        // it was.
        if (profile.Id == ActiveProfileId)
        {
            await _preferences.SetPreferenceAsync("ActiveProfile", string.Empty);
        }

        Changed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Runs once in effect: the file is never rewritten after it exists, and each failure is logged
    /// as a warning and swallowed.
    /// </summary>
    public async Task EnsureBeforeJaltanixAsync()
    {
        try
        {
            // An existing file ends the call before any backup is read.
            var path = BuiltinPath(BeforeJaltanixFile);
            if (_fileSystem.FileExists(path))
            {
                return;
            }

            var backups = ConfigurationService.BackupFolderFor(_interactiveUser, _fileSystem);
            // Takes the ordinally smallest UserBackup_ name as the oldest; with no backup folder,
            // or no files in it, oldest stays null.
            var oldest = _fileSystem.DirectoryExists(backups)
                ? _fileSystem.GetFiles(backups, "UserBackup_*.jaltanix", SearchOption.TopDirectoryOnly)
                    .Order(StringComparer.Ordinal)
                    .FirstOrDefault()
                : null;

            // The oldest backup holds the settings the user started from;
            // without one there is nothing to copy.
            if (oldest is null ||
                _configLoad.ParseConfiguration(await _fileSystem.ReadAllBytesAsync(oldest), oldest) is not { } config)
            {
                _logService.Log(LogLevel.Information, "No backup to build the Before Jaltanix profile from yet");
                return;
            }

            // Written directly as JSON from the backup's settings parts, not through the config
            // writer.
            _fileSystem.CreateDirectory(BuiltinFolder);

            // SettingsOnly drops everything but version, origin and the two settings groups,
            // matching what Parse keeps for every profile.
            var bytes = JsonSerializer.SerializeToUtf8Bytes(
                SettingsOnly(config), ConfigFileConstants.JsonOptions);
            await _fileSystem.WriteAllBytesAsync(path, bytes);

            // The settings as first found, so the first switch away from them
            // is reversible like every other.
            if (ActiveProfileId is null)
            {
                // Only when nothing is active yet, so an active profile chosen earlier is never
                // replaced by Before Jaltanix.
                await _preferences.SetPreferenceAsync("ActiveProfile", BeforeJaltanixId);
                await _preferences.SetPreferenceAsync("ActiveProfileFailed", false);
            }

            Changed?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception ex)
        {
            _logService.Log(LogLevel.Warning, $"Could not build the Before Jaltanix profile: {ex.Message}");
        }
    }

    /// <summary>
    /// A switch backs up first when the target is not the active profile, and lists every changed
    /// setting needing a reboot.
    /// </summary>
    public Task<ProfileSwitchResult> SwitchAsync(SettingsProfile profile)
        => ApplyAsync(profile, reapply: false);

    /// <summary>
    /// A reapply never backs up and lists a reboot only for settings that RebootStillPending keeps.
    /// </summary>
    public Task<ProfileSwitchResult> ReapplyAsync(SettingsProfile profile)
        => ApplyAsync(profile, reapply: true);

    /// <summary>
    /// Returns the localized names of the active profile's settings whose machine value differs.
    /// Items that could not be decoded, or whose state is unknown, are not reported. Any failure
    /// yields an empty list, and the method does not take `_gate`.
    /// </summary>
    public async Task<IReadOnlyList<string>> DriftAsync()
    {
        try
        {
            // No active id, a profile no longer in the list, or a profile that will not load all
            // mean no drift.
            if (ActiveProfileId is not { } id || FindById(id) is not { } profile ||
                await LoadForDriftAsync(profile) is not { } config)
            {
                return [];
            }

            // Filtered and planned the same way ApplyCoreAsync does, so drift lists the same items
            // a reapply would touch.
            var plan = await PlanAsync(_configLoad.FilterConfigForCurrentSystem(config));
            var current = await _snapshot.CompareAsync(
                plan.Where(p => p.Choice is not null).Select(p => p.Choice!).ToList(),
                Carried(plan),
                CatalogScope.CurrentMachine);

            // Only DifferentValue counts; a setting missing from the comparison maps to the enum's
            // default and is not listed.
            return plan
                .Where(p => p.Choice is not null &&
                    current.GetValueOrDefault(p.Choice.SettingId) == SettingMatch.DifferentValue)
                .Select(p => NameOf(p.Setting!))
                .ToList();
        }
        catch (Exception ex)
        {
            _logService.Log(LogLevel.Warning, $"Could not check the active profile for drift: {ex.Message}");
            return [];
        }
    }

    /// <summary>
    /// The drifting profile, read once and remembered for as long as it is
    /// unchanged on disk.
    /// </summary>
    private async Task<JaltanixConfigFile?> LoadForDriftAsync(SettingsProfile profile)
    {
        // Only a file-backed profile whose file exists is cached. Focus and Everyday are rebuilt
        // on each check, which captures the machine and rewrites their Builtin files.
        if (!HasFile(profile) || profile.FilePath is not { } path || !_fileSystem.FileExists(path))
        {
            return await LoadAsync(profile);
        }

        // Size and last write time in UTC form the cache key with the path; all three must match
        // exactly to reuse the parsed copy.
        var size = _fileSystem.GetFileSize(path);
        var written = _fileSystem.GetLastWriteTimeUtc(path);
        // Single entry: a check for a different profile replaces the remembered one.
        if (_driftProfile is { Path: var remembered, Size: var rememberedSize, Written: var rememberedWritten } &&
            remembered == path && rememberedSize == size && rememberedWritten == written)
        {
            return _driftProfile.Config;
        }

        var config = await LoadAsync(profile);
        // A file that fails to parse clears the cache, so the next check reads it again.
        _driftProfile = config is null
            ? null
            : new ParsedProfile(path, size, written, config);
        return config;
    }

    /// <summary>
    /// If another apply holds the gate, the caller gets a null result at once and nothing is
    /// recorded or raised.
    /// </summary>
    private async Task<ProfileSwitchResult> ApplyAsync(SettingsProfile profile, bool reapply)
    {
        // Zero timeout, so this check never waits.
        if (!await _gate.WaitAsync(0))
        {
            return null!;
        }

        // Set before the first Changed so listeners see the busy state.
        IsBusy = true;
        Changed?.Invoke(this, EventArgs.Empty);

        bool recorded = true;
        ProfileSwitchResult result;
        try
        {
            (result, recorded) = await ApplyCoreAsync(profile, reapply);
        }
        catch (Exception ex)
        {
            _logService.Log(LogLevel.Error, $"Profile '{profile.Name}' failed: {ex.Message}");
            result = new ProfileSwitchResult(false, [ex.Message], Array.Empty<string>());
            recorded = false;
        }
        finally
        {
            IsBusy = false;
            _gate.Release();
        }

        // Only a profile that loaded is recorded as active, even if some settings failed; a load
        // failure or exception keeps the previous active id.
        if (recorded)
        {
            await _preferences.SetPreferenceAsync("ActiveProfile", profile.Id);
        }

        // Written on every completed apply, so a failed switch flags failure while the old active
        // id stays.
        await _preferences.SetPreferenceAsync("ActiveProfileFailed", !result.Success);
        Changed?.Invoke(this, EventArgs.Empty);
        return result;
    }

    /// <summary>
    /// Loads, filters and plans the profile, compares it with the machine, and applies what differs
    /// through the execution service. It then compares again and works out the reboot list; the
    /// second value says whether the profile should be recorded as active.
    /// </summary>
    private async Task<(ProfileSwitchResult Result, bool Recorded)> ApplyCoreAsync(SettingsProfile profile, bool reapply)
    {
        // Load failure is the one case returned as not recorded.
        if (await LoadAsync(profile) is not { } configFull)
        {
            return (new ProfileSwitchResult(false, [_localization.GetString("Profiles_Error_Load")], Array.Empty<string>()),
                false);
        }

        // Filtering for this system comes before planning, so items that do not apply here are
        // neither compared nor applied.
        var config = _configLoad.FilterConfigForCurrentSystem(configFull);
        var plan = await PlanAsync(config);
        // Items with no catalog match or no decodable value carry a null choice and cannot be
        // compared.
        var choices = plan.Where(p => p.Choice is not null).Select(p => p.Choice!).ToList();
        // File-carrying items are passed along with every comparison below.
        var carried = Carried(plan);

        // A setting absent from the result is treated as UnknownState in the filter below.
        var before = await _snapshot.CompareAsync(choices, carried, CatalogScope.CurrentMachine);
        // Example: of 10 items, 7 SameValue, 2 DifferentValue and 1 without a choice gives 3 to
        // apply. Unknown state counts as changing, and items without a choice are always applied.
        var changing = plan.Where(p => p.Choice is null ||
            before.GetValueOrDefault(p.Choice.SettingId, SettingMatch.UnknownState) != SettingMatch.SameValue)
            .ToList();

        _logService.Log(
            LogLevel.Information,
            $"Profile '{profile.Name}': {changing.Count} of {plan.Count} settings to apply");

        // Switching to another profile takes a backup first, so the switch
        // can be undone; reapplying the active profile does not.
        if (!reapply && profile.Id != ActiveProfileId)
        {
            // Taken before anything is applied, so the machine's prior state is saved.
            await _configuration.CreateUserBackupConfigAsync();
        }

        var notApplied = new List<string>();
        IReadOnlyDictionary<string, SettingMatch> after = new Dictionary<string, SettingMatch>();

        // With nothing to apply, the result succeeds with no failures and no reboots, yet the
        // profile is still recorded.
        if (changing.Count > 0)
        {
            // Explorer and regional restarts are asked for only when some changing setting's
            // restart target names them.
            var failed = await _execution.ApplySettingsQuietlyAsync(Subset(config, changing), profile.Name,
                false,
                changing.Any(p => RestartTarget.IsExplorer(p.Setting?.Apply.Restart)),
                changing.Any(p => RestartTarget.IsRegional(p.Setting?.Apply.Restart)));
            notApplied.AddRange(failed);

            // Only items with a choice can be checked again; items without one count as failed
            // only if the execution service names them.
            var applied = changing.Where(p => p.Choice is not null).ToList();
            after = await _snapshot.CompareAsync(
                applied.Select(p => p.Choice!).ToList(), carried, CatalogScope.CurrentMachine);

            // A setting whose state is unknown after applying is not counted as failed; only
            // DifferentValue is.
            var stillChanging = applied
                .Where(p => after.GetValueOrDefault(p.Choice!.SettingId) == SettingMatch.DifferentValue)
                .Select(p => NameOf(p.Setting!)).ToList();
            if (stillChanging.Count > 0)
            {
                _logService.Log(LogLevel.Warning,
                    $"Profile '{profile.Name}': still different after applying: {string.Join(", ", stillChanging)}");
            }

            notApplied.AddRange(stillChanging);
        }

        // A reapplied setting needs the reboot again only if it differed
        // before, or could not be read before and matches now.
        bool RebootStillPending(string id) =>
            before.GetValueOrDefault(id, SettingMatch.UnknownState) switch
            {
                SettingMatch.DifferentValue => true,
                SettingMatch.UnknownState =>
                    after.GetValueOrDefault(id, SettingMatch.UnknownState) == SettingMatch.SameValue,
                _ => false,
            };

        // Items without a choice use an empty id, which reads as unknown before and after, so on a
        // reapply they never need a reboot. Example: unknown before and SameValue after means
        // true; DifferentValue before means true.
        var needsReboot = changing
            .Where(p => p.Setting?.Apply.RequiresReboot == true &&
                (!reapply || RebootStillPending(p.Choice?.SettingId ?? string.Empty)))
            .Select(p => NameOf(p.Setting!))
            .ToList();

        // Union keeps earlier pending names and adds new ones once each.
        _pendingReboot = _pendingReboot.Union(needsReboot).ToList();

        // Success means no name came back from the execution service and none still differs after
        // applying.
        return (new ProfileSwitchResult(notApplied.Count == 0, notApplied, needsReboot), true);
    }

    /// <summary>
    /// Builds the plan of a configuration: its settings in file order, each
    /// with the catalog setting it matches and its value decoded once.
    /// </summary>
    private async Task<List<PlannedItem>> PlanAsync(JaltanixConfigFile config)
    {
        // Registry initialization comes first so GetById can resolve ids.
        await _registry.InitializeAsync();

        var plan = new List<PlannedItem>();
        foreach (var (group, feature, section, items) in config.SettingSections())
        {
            foreach (var item in items)
            {
                // Items without an id are dropped from the plan and so are never applied.
                if (item.Id is not { Length: > 0 } id)
                {
                    continue;
                }

                // Special-control settings are left out of both comparison and application.
                var setting = _registry.GetById(item.Id, CatalogScope.CurrentMachine);
                if (setting is { Control: ControlKind.Special })
                {
                    continue;
                }

                // An item with no catalog match stays in the plan with null setting and choice, so
                // it is still handed to the execution service.
                var choice = setting is not null && ConfigFileMapper.DecodeValue(setting, item) is { } value
                    ? new SettingChoice(setting.Id, value)
                    : null;
                plan.Add(new PlannedItem(group, feature, section, item, setting, choice));
            }
        }

        return plan;
    }

    /// <summary>
    /// Only items matched to a catalog setting and carrying non-empty Base64 file content become
    /// carried files.
    /// </summary>
    private static List<CarriedFile> Carried(IEnumerable<PlannedItem> plan) => plan
        .Where(p => p.Setting is not null && p.Item.File is { Base64: { Length: > 0 } })
        .Select(p => new CarriedFile(p.Setting!.Id, p.Item.File!.Destination, p.Item.File.Base64!))
        .ToList();

    /// <summary>
    /// The configuration holding only what is wanted - every setting still in
    /// its group, so the execution path the restore uses is taken unchanged.
    /// </summary>
    private static JaltanixConfigFile Subset(JaltanixConfigFile config, IReadOnlyList<PlannedItem> items)
    {
        // Each group is always marked included. Items are regrouped by feature key, and each
        // feature section takes its included flag from its first item's section.
        FeatureGroupSection Group(string group) => new()
        {
            IsIncluded = true,
            Features = items.Where(p => p.Group == group)
                .GroupBy(p => p.Feature)
                .ToDictionary(g => g.Key, g => new ConfigSection
                {
                    IsIncluded = g.First().Section.IsIncluded,
                    Items = g.Select(p => p.Item).ToList(),
                }),
        };

        // Only items whose group is exactly "Optimize" or "Customize" survive; origin fields are
        // not carried into the subset.
        return new JaltanixConfigFile
        {
            Version = config.Version,
            Optimize = Group("Optimize"),
            Customize = Group("Customize"),
        };
    }

    /// <summary>
    /// Only the settings parts of a configuration, with its version and origin.
    /// </summary>
    private static JaltanixConfigFile SettingsOnly(JaltanixConfigFile config) => new()
    {
        Version = config.Version,
        CreatedAt = config.CreatedAt,
        ComputerName = config.ComputerName,
        Optimize = config.Optimize,
        Customize = config.Customize,
    };

    /// <summary>
    /// Only profiles whose file HasFile accepts are parsed from disk; Focus and Everyday are built
    /// now, writing their Builtin files before parsing them back.
    /// </summary>
    public async Task<JaltanixConfigFile?> LoadAsync(SettingsProfile profile)
    {
        // A user profile with a missing file goes this way and yields null after ReadFileAsync
        // logs the failure.
        if (HasFile(profile))
        {
            return Parse(await ReadFileAsync(profile), profile.FilePath);
        }

        // Before Jaltanix with no file, or any other kind, has nothing to build from and yields
        // null.
        return profile.Kind switch
        {
            ProfileKind.Focus => await FocusAsync(),
            ProfileKind.Everyday => await EverydayDefaultsAsync(),
            _ => null,
        };
    }

    /// <summary>
    /// A user profile counts as file-backed even when its file is missing. The read then logs and
    /// yields null. Before Jaltanix counts only while its file exists.
    /// </summary>
    private bool HasFile(SettingsProfile profile) => profile.Kind == ProfileKind.User ||
        profile.FilePath is { } path && _fileSystem.FileExists(path);

    /// <summary>
    /// What Focus turns off, on this machine: one built over every catalog
    /// setting it names.
    /// </summary>
    private async Task<JaltanixConfigFile?> FocusAsync()
    {
        // Initialization comes before capture, which reads every catalog setting on the current
        // machine.
        await _registry.InitializeAsync();
        var current = await _snapshot.CaptureAsync(CatalogScope.CurrentMachine);
        // Keeps the current values of only the ids Focus names, and Overlay is applied to them
        // before writing.
        var wanted = current.Where(c => FocusProfile.Ids.Contains(c.SettingId)).ToList();

        _fileSystem.CreateDirectory(BuiltinFolder);
        var path = BuiltinPath(FocusFile);
        // Written and then parsed back, so Focus is applied exactly as if it were a user's file.
        var bytes = await WriteChoicesAsync(FocusProfile.Overlay(wanted), path);

        return Parse(bytes, path);
    }

    /// <summary>
    /// The embedded default configuration, limited to the settings Focus
    /// names, with each value merged with the machine's current one.
    /// </summary>
    private async Task<JaltanixConfigFile?> EverydayDefaultsAsync()
    {
        // Null embedded defaults make Everyday unavailable, and LoadAsync returns null for it.
        var defaults = await _configLoad.ReadEmbeddedConfigurationAsync(true);
        if (defaults is null)
        {
            return null;
        }

        await _registry.InitializeAsync();
        var current = await _snapshot.CaptureAsync(CatalogScope.CurrentMachine);

        var everyday = new List<SettingChoice>();
        // Group, feature and section are not needed here; only the items' ids and values are.
        foreach (var (_, _, _, items) in defaults.SettingSections())
        {
            foreach (var item in items)
            {
                // Items are skipped when their id is missing or not named by Focus, when it is
                // unknown to the catalog, or when its value will not decode.
                if (item.Id is not { } id || !FocusProfile.Ids.Contains(id) ||
                    _registry.GetById(id, CatalogScope.CurrentMachine) is not { } setting ||
                    ConfigFileMapper.DecodeValue(setting, item) is not { } value)
                {
                    continue;
                }

                // Combines the default value with the machine's current value for this id; a null
                // result drops the setting from Everyday.
                var merged = FocusProfile.KeepMachineDc(id, value,
                    current.FirstOrDefault(c => c.SettingId == id)?.Value);
                if (merged is null)
                {
                    continue;
                }

                everyday.Add(new SettingChoice(id, merged));
            }
        }

        // The folder is created before writing, since the Builtin folder may not exist yet.
        _fileSystem.CreateDirectory(BuiltinFolder);
        var path = BuiltinPath(EverydayDefaultsFile);
        var bytes = await WriteChoicesAsync(everyday, path);

        return Parse(bytes, path);
    }

    /// <summary>
    /// Returns the bytes written, which callers pass to Parse, so a null result leads to a null
    /// profile.
    /// </summary>
    private async Task<byte[]?> WriteChoicesAsync(IReadOnlyList<SettingChoice> settings, string path)
    {
        // Only the settings of settings features go into a profile.
        var kept = settings.Where(c =>
            _registry.GetFeatureIdForSetting(c.SettingId) is { } feature &&
            FeatureDefinitions.IsSettingsFeature(feature)).ToList();

        // The selection set carries only settings, with both app lists empty.
        var set = await _fileStore.LoadAsync(
            new SelectionSet(kept, Array.Empty<AppChoice>(), Array.Empty<AppChoice>()));

        // Only the write is serialized; the filtering and loading above run unguarded.
        await _writeGate.WaitAsync();
        try
        {
            return await _configFiles.WriteAsync(set, _scopes.Current, path);
        }
        finally
        {
            _writeGate.Release();
        }
    }

    /// <summary>
    /// A parsed profile, with the path, size and write time of the file it
    /// was read from.
    /// </summary>
    private sealed record ParsedProfile(
        string Path,
        long Size,
        DateTime Written,
        JaltanixConfigFile Config);

    /// <summary>
    /// Null bytes or a failed parse give null; a parsed file is trimmed to its settings parts.
    /// </summary>
    private JaltanixConfigFile? Parse(byte[]? bytes, string? source) =>
        bytes is not null && _configLoad.ParseConfiguration(bytes, source!) is { } config
            ? SettingsOnly(config)
            : null;

    /// <summary>
    /// Read errors are logged as warnings and turned into null rather than thrown.
    /// </summary>
    private async Task<byte[]?> ReadFileAsync(SettingsProfile profile)
    {
        try
        {
            return await _fileSystem.ReadAllBytesAsync(profile.FilePath!);
        }
        catch (Exception ex)
        {
            _logService.Log(LogLevel.Warning, $"Could not read profile '{profile.Name}': {ex.Message}");
            return null;
        }
    }

    /// <summary>
    /// The name is used as given, so callers trim it first, as SaveAsync and WriteAsync do.
    /// </summary>
    private string PathFor(string name) => _fileSystem.CombinePath(Folder, $"{name}.jaltanix");

    private string BuiltinPath(string name) => _fileSystem.CombinePath(BuiltinFolder, $"{name}.jaltanix");

    private string NameOf(Setting setting) => _localization.SettingName(setting);

    /// <summary>
    /// Writes a configuration as the named profile.
    /// </summary>
    private async Task<SettingsProfile?> WriteAsync(string name, JaltanixConfigFile file)
    {
        // Does not create the folder; AddFromFileAsync does that before calling.
        var bytes = JsonSerializer.SerializeToUtf8Bytes(file, ConfigFileConstants.JsonOptions);
        await _fileSystem.WriteAllBytesAsync(PathFor(name.Trim()), bytes);

        return Written(name);
    }

    /// <summary>
    /// Raises the change after a file was written, and returns the profile.
    /// </summary>
    private SettingsProfile? Written(string name)
    {
        // The trimmed name is looked up as an id, which equals the file name for user profiles.
        // Changed is raised even when nothing is found.
        var profile = FindById(name.Trim());
        Changed?.Invoke(this, EventArgs.Empty);
        return profile;
    }

    /// <param name="Group">Optimize or Customize - the file's side.</param>
    /// <param name="Feature">The feature's key within that side.</param>
    /// <param name="Section">The section - it carries the feature's included state.</param>
    private sealed record PlannedItem(
        string Group,
        string Feature,
        ConfigSection Section,
        ConfigurationItem Item,
        Setting? Setting,
        SettingChoice? Choice);
}
