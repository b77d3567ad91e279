/*
 * Builds the dialogs shown after a configuration import, and the reminders for user profiles that
 * miss settings this machine can read in the running version. Coverage comes from
 * ConfigCoverage.Measure, which compares a configuration with the registry's settings, filtered to
 * those the setting snapshot captures. The result becomes dialog sections, a verdict, copyable
 * text and, for imports, an offer to save an updated copy beside the source file. A profile
 * reminder is silenced by storing the current application version under a per-profile preference
 * key, so it comes back once the version changes.
 */
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Constants;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.UI.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Models;

namespace Jaltanix.UI.Features.Common.Services;

/// <summary>
/// Tells the user what a loaded configuration did and what it does not cover for this
/// version, and reminds them about saved profiles that this version has outgrown. Owns
/// no state of its own: it reads the catalog, the system and the application's own
/// version through services the caller already has, and asks through the dialog service.
/// </summary>
public sealed class CoverageSummaryService : ICoverageSummaryService
{
    /// <summary>
    /// Injected collaborators, set only in the constructor; the service keeps no other state
    /// between calls.
    /// </summary>
    private readonly IConfigLoadService _configLoad;
    private readonly ICatalogSettingsRegistry _registry;
    private readonly IFileSystemService _files;
    private readonly IDialogService _dialogs;
    private readonly ILocalizationService _loc;
    private readonly ILogService _log;
    private readonly IUserPreferencesService _preferences;
    private readonly ISettingSnapshotSource _snapshot;
    private readonly IVersionService _version;

    public CoverageSummaryService(
        IConfigLoadService configLoad,
        ICatalogSettingsRegistry registry,
        IFileSystemService files,
        IDialogService dialogs,
        ILocalizationService loc,
        ILogService log,
        IUserPreferencesService preferences,
        ISettingSnapshotSource snapshot,
        IVersionService version)
    {
        _configLoad = configLoad;
        _registry = registry;
        _files = files;
        _dialogs = dialogs;
        _loc = loc;
        _log = log;
        _preferences = preferences;
        _snapshot = snapshot;
        _version = version;
    }

    public async Task ShowImportSummaryAsync(
        JaltanixConfigFile applied,
        string? sourcePath,
        IReadOnlyList<string> setAside,
        IReadOnlyList<string> notApplied)
    {
        // With no source path there is nothing to measure, so the empty coverage adds no retired
        // or missing sections, no verdict and no copy text.
        var coverage = sourcePath is null ? ConfigCoverage.Empty : await MeasureAsync(sourcePath);

        // NeedsRestart looks settings up by ID, so the registry must be initialized first;
        // MeasureAsync does not initialize it when sourcePath is null.
        await _registry.InitializeAsync();
        var needsRestart = NeedsRestart(applied);

        var sections = new List<SummarySection>();

        // Sections are only added when they have rows, in this order: restart needed, not applied,
        // set aside, retired, missing.
        if (needsRestart.Count > 0)
        {
            sections.Add(new SummarySection(
                _loc.GetString("Profiles_RestartNeeded_Dialog"),
                needsRestart.Select(name => new SummaryRow(SummaryIcon.DidNotRun, name)).ToList()));
        }

        if (notApplied.Count > 0)
        {
            sections.Add(new SummarySection(
                _loc.GetString("Config_Import_NotApplied_Heading"),
                notApplied.Select(line => new SummaryRow(
                    SummaryIcon.DidNotRun,
                    line,
                    Tone: SummaryTone.Muted)).ToList()));
        }

        if (setAside.Count > 0)
        {
            sections.Add(new SummarySection(
                _loc.GetString("Config_SetAside_Format", setAside.Count),
                setAside.Select(name => new SummaryRow(SummaryIcon.DidNotRun, name)).ToList()));
        }

        if (coverage.Retired.Count > 0)
        {
            sections.Add(new SummarySection(
                _loc.GetString("Config_Import_Retired_Heading", coverage.Retired.Count),
                coverage.Retired.Select(RetiredRow).ToList()));
        }

        if (coverage.Missing.Count > 0)
        {
            sections.Add(MissingSection(coverage.Missing));
        }

        // The message depends on the restart count: 0 gives the plain success text, 1 the singular
        // text, and 3 formats the count into the plural text. The verdict is null when the
        // coverage is complete.
        var request = new SummaryRequest
        {
            Title = _loc.GetString("Config_Import_Success_Title"),
            Message = needsRestart.Count switch
            {
                0 => _loc.GetString("Config_Import_Success_Message"),
                1 => _loc.GetString("Config_Import_RestartOne_Message"),
                _ => _loc.GetString("Config_Import_RestartCount_Message", needsRestart.Count),
            },
            Verdict = coverage.IsComplete
                ? null
                : new SummaryVerdict(
                    SummaryTone.Attention,
                    _loc.GetString("Config_Import_OutOfDate_Title"),
                    OutOfDateMessage(coverage)),
            Sections = sections,
            CopyText = coverage.Missing.Count > 0 ? CopyText(coverage.Missing) : null,
            ConfirmButtonText = coverage.CanUpdate
                ? _loc.GetString("Config_Import_SaveUpdatedCopy")
                : string.Empty,
        };

        var response = await _dialogs.AskSummaryAsync(request);

        // Without a source path there is no file to write a copy beside, even if the dialog
        // reports a confirm.
        if (response.Confirmed && sourcePath is not null)
        {
            await SaveUpdatedCopyAsync(sourcePath);
        }
    }

    public async Task<bool> ShowProfileReminderAsync(
        SettingsProfile profile,
        JaltanixConfigFile config)
    {
        // An empty list covers three cases: a non-user profile, a reminder already turned off for
        // this version, or a failed measurement.
        var gaps = await ProfileGapsAsync(profile, config);
        if (gaps.Count == 0)
        {
            return false;
        }

        var response = await _dialogs.AskSummaryAsync(new SummaryRequest
        {
            Title = _loc.GetString("Profiles_Reminder_Title"),
            Verdict = new SummaryVerdict(
                SummaryTone.Attention,
                _loc.GetString("Profiles_Reminder_Verdict", profile.Name),
                _loc.GetString("Profiles_Reminder_Message")),
            Sections = [MissingSection(gaps)],
            CopyText = CopyText(gaps),
            CheckboxText = _loc.GetString("Profiles_Reminder_DontShow"),
            ConfirmButtonText = _loc.GetString("Profiles_EditInBuilder"),
            CancelButtonText = _loc.GetString("Button_Close"),
        });

        // The checkbox is honoured whichever button closed the dialog.
        if (response.CheckboxChecked)
        {
            await TurnOffReminderAsync(profile);
        }

        return response.Confirmed;
    }

    /// <summary>
    /// Turns the reminder off without showing anything and returns how many settings the profile
    /// misses; 0 leaves the preference untouched.
    /// </summary>
    public async Task<int> TakeProfileReminderAsync(
        SettingsProfile profile,
        JaltanixConfigFile config)
    {
        var missing = await ProfileGapsAsync(profile, config);
        if (missing.Count > 0)
        {
            await TurnOffReminderAsync(profile);
        }

        return missing.Count;
    }

    /// <summary>
    /// The settings this profile does not cover, or nothing when it is not the user's
    /// own, when its reminder is off for this version, or when it cannot be measured.
    /// </summary>
    private async Task<IReadOnlyList<Setting>> ProfileGapsAsync(
        SettingsProfile profile,
        JaltanixConfigFile config)
    {
        // The stored value is the version in which the reminder was turned off, so an equal value
        // means it stays silent until the version string changes.
        if (profile.Kind != ProfileKind.User
            || _preferences.GetPreference(ReminderKey(profile), string.Empty) == CurrentVersion)
        {
            return Array.Empty<Setting>();
        }

        // A measuring failure is logged and treated as no gaps, so a profile that cannot be read
        // never triggers a reminder.
        try
        {
            var savable = await SavableAsync();
            return ConfigCoverage.Measure(config, savable).Missing;
        }
        catch (Exception ex)
        {
            _log.Log(LogLevel.Warning,
                $"Could not measure profile '{profile.Name}' against this version: {ex.Message}");
            return Array.Empty<Setting>();
        }
    }

    /// <summary>
    /// Turns a profile's reminder off until the application is updated again.
    /// </summary>
    private Task TurnOffReminderAsync(SettingsProfile profile)
        => _preferences.SetPreferenceAsync(ReminderKey(profile), CurrentVersion);

    /// <summary>
    /// The key is built from the profile ID, so renaming a profile keeps its reminder state.
    /// </summary>
    private static string ReminderKey(SettingsProfile profile)
        => "ProfileReminderOff_" + profile.Id;

    private string CurrentVersion => _version.GetCurrentVersion().Version;

    private async Task<ConfigCoverage> MeasureAsync(string path)
    {
        try
        {
            // Deliberately unmigrated: this compares a file with what this version
            // offers, and folding retired IDs first would make most of them look
            // current when they are not.
            var config = await ReadUnmigratedAsync(path);
            // Measured against settings this machine can read, so one it cannot read is never
            // reported as missing.
            var savable = await SavableAsync();
            return ConfigCoverage.Measure(config, savable);
        }
        catch (Exception ex)
        {
            // Measurement failure yields empty coverage, which leaves the import summary without
            // an out-of-date verdict.
            _log.Log(LogLevel.Warning, $"Could not measure {path} against this version: {ex.Message}");
            return ConfigCoverage.Empty;
        }
    }

    /// <summary>
    /// The registry's settings that this machine can read, grouped by the feature they
    /// belong to. Coverage is measured against this.
    /// </summary>
    private async Task<IReadOnlyDictionary<string, IReadOnlyList<Setting>>> SavableAsync()
    {
        await _registry.InitializeAsync();
        // Settings captured by the snapshot for this machine count as readable; IDs are matched
        // case-sensitively.
        var readable = (await _snapshot.CaptureAsync(CatalogScope.CurrentMachine))
            .Select(choice => choice.SettingId)
            .ToHashSet(StringComparer.Ordinal);
        // Every feature the registry returns is kept, even when none of its settings are readable,
        // in which case its list is empty.
        return _registry.GetAll(CatalogScope.CurrentMachine)
            .ToDictionary(
                feature => feature.Key,
                feature => (IReadOnlyList<Setting>)feature.Value.Where(s => readable.Contains(s.Id)).ToList());
    }

    /// <summary>
    /// Writes an up-to-date copy beside the original rather than overwriting it, so a
    /// user's own file is never replaced by something they did not ask for.
    /// </summary>
    private async Task SaveUpdatedCopyAsync(string path)
    {
        try
        {
            // Unlike MeasureAsync, this reads through the configuration load service, and a null
            // result is turned into an exception so it reaches the error dialog below.
            var folded = ConfigCoverage.Updated(await _configLoad.ReadConfigurationAsync(path)
                ?? throw new InvalidDataException(path));
            // The copy goes beside the source file under a name not yet taken, so no existing file
            // is overwritten.
            var target = CopyPathFor(path);
            await _files.WriteAllTextAsync(
                target,
                System.Text.Json.JsonSerializer.Serialize(folded, ConfigFileConstants.JsonOptions));

            _log.Log(LogLevel.Information, $"Updated copy of {path} saved to {target}");
            await _dialogs.ShowInformationAsync(
                _loc.GetString("Config_Import_UpdatedCopySaved", target),
                _loc.GetString("Config_Import_SaveUpdatedCopy"));
        }
        catch (Exception ex)
        {
            // Any failure while reading, updating or writing is logged and shown to the user, so
            // it never leaves this method.
            _log.Log(LogLevel.Error, $"Could not save an updated copy of {path}: {ex.Message}");
            await _dialogs.ShowErrorAsync(_loc.GetString("Config_Import_UpdatedCopyFailed", ex.Message));
        }
    }

    /// <summary>Read without the retired-ID rename the application's reader applies.</summary>
    private async Task<JaltanixConfigFile> ReadUnmigratedAsync(string path)
    {
        var content = await _files.ReadAllTextAsync(path);
        return System.Text.Json.JsonSerializer.Deserialize<JaltanixConfigFile>(
            content,
            ConfigFileConstants.JsonOptions)
            ?? throw new InvalidDataException(path);
    }

    private string CopyPathFor(string path)
    {
        // A path without a directory part gives an empty directory, so the copy name is combined
        // with no folder.
        var directory = _files.GetDirectoryName(path) ?? string.Empty;
        var name = _files.GetFileNameWithoutExtension(path);
        var suffix = _loc.GetString("Config_Import_UpdatedCopySuffix");

        var candidate = _files.CombinePath(directory, $"{name} ({suffix}).jaltanix");
        // The first copy has no number, so the second free name is "2". For example, with "a
        // (x).jaltanix" and "a (x 2).jaltanix" already present, the result is "a (x 3).jaltanix".
        var counter = 2;
        while (_files.FileExists(candidate))
        {
            // The loop stops at the first name that does not exist yet, trying 2, 3 and so on.
            candidate = _files.CombinePath(directory, $"{name} ({suffix} {counter}).jaltanix");
            counter++;
        }

        return candidate;
    }

    private string OutOfDateMessage(ConfigCoverage coverage)
    {
        // Each part is one paragraph: with missing settings and an updatable file the result is
        // two texts separated by a blank line, and with neither it is an empty string.
        var parts = new List<string>();

        if (coverage.Missing.Count > 0)
        {
            parts.Add(_loc.GetString("Config_Import_Missing_Message"));
        }

        if (coverage.CanUpdate)
        {
            parts.Add(_loc.GetString("Config_Import_UpdateCopy_Message"));
        }

        return string.Join("\n\n", parts);
    }

    /// <summary>
    /// Each row shows the setting's localized name and its feature's name, and the heading carries
    /// the count.
    /// </summary>
    private SummarySection MissingSection(IReadOnlyList<Setting> missing)
        => new(
            _loc.GetString("Config_Import_Missing_Heading", missing.Count),
            missing.Select(setting => new SummaryRow(
                SummaryIcon.DidNotRun,
                NameOf(setting),
                FeatureOf(setting),
                Tone: SummaryTone.Attention)).ToList());

    /// <summary>
    /// One line per missing setting in the form "feature: name", joined with the platform's line
    /// break.
    /// </summary>
    private string CopyText(IReadOnlyList<Setting> missing)
        => string.Join(Environment.NewLine, missing.Select(setting => FeatureOf(setting) + ": " + NameOf(setting)));

    /// <summary>
    /// A retired item without a name is shown by its ID.
    /// </summary>
    private static SummaryRow RetiredRow(ConfigurationItem item)
        => new(
            SummaryIcon.DidNotRun,
            string.IsNullOrEmpty(item.Name) ? item.Id : item.Name,
            null,
            item.Id);

    /// <summary>The names of the chosen settings that have to restart to take effect.</summary>
    private IReadOnlyList<string> NeedsRestart(JaltanixConfigFile applied)
        => applied.Optimize.Features.Values
            .Concat(applied.Customize.Features.Values)
            .SelectMany(section => section.Items)
            .Select(item => _registry.GetById(item.Id))
            .Where(setting => setting?.Apply.RequiresReboot == true)
            .Select(setting => NameOf(setting!))
            .Distinct()
            .ToList();

    /// <summary>
    /// Names come from the localization service, so lists and copy text follow the UI language.
    /// </summary>
    private string NameOf(Setting setting) => _loc.SettingName(setting);
    private string FeatureOf(Setting setting) => _loc.FeatureName(setting.Id);
}
