using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Localization;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Core.Features.Optimize.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.Core.Features.SoftwareApps.Utilities;
using Jaltanix.UI.Features.Common.Interfaces;
using Jaltanix.UI.Features.SoftwareApps.ViewModels;

namespace Jaltanix.UI.Features.Common.Services;

/// <summary>
/// Review mode of an imported config. Each of its settings that this PC offers is compared with
/// what the PC holds: one that already matches needs no decision, the others wait for one, and the
/// accepted ones are applied together as the quiet config apply does. A power plan is compared with
/// the active one as a profile compares it. Each app section the config fills is decided as a
/// whole, and its apps are removed or installed as the apps page does.
/// </summary>
public sealed class ConfigReviewModeService(
    ICatalogDetectionService detection,
    IConfigApplicationExecutionService execution,
    IConfigLoadService configLoad,
    ICoverageSummaryService summary,
    ILocalizationService localization,
    IPowerService power,
    IOptionProviderRegistry options,
    IFileStore files,
    IBloatRemovalService bloatRemoval,
    IBackgroundTaskService backgroundTasks,
    IAppInstallationService installer) : IConfigReviewModeService
{
    /// <summary>The text of the state the config puts each reviewed setting in, by setting id.</summary>
    private readonly Dictionary<string, string> _wanted = [];

    /// <summary>The text of the state this PC held when the review began (null when unreadable), by setting id.</summary>
    private readonly Dictionary<string, string?> _current = [];

    /// <summary>The reviewed settings this PC already holds as the config asks.</summary>
    private readonly HashSet<string> _matching = [];

    /// <summary>Where each reviewed setting stands in the file: its side, its feature and its item.</summary>
    private readonly Dictionary<string, (string Group, string Feature, ConfigurationItem Item)> _items = [];

    /// <summary>The apps of each app section under review, by section (WindowsApps, ExternalApps).</summary>
    private readonly Dictionary<string, IReadOnlyList<ItemDefinition>> _apps = [];

    /// <summary>The decisions so far, true to apply; a matching setting is decided as not applied.</summary>
    private readonly Dictionary<string, bool> _decisions = [];

    private IReadOnlyList<string> _setAside = [];

    private string? _sourcePath;

    public bool IsInReviewMode { get; private set; }

    public event EventHandler? ReviewModeChanged;

    public event EventHandler? DecisionsChanged;

    public int TotalCount => _wanted.Count + _apps.Count;

    public int ReviewedCount => _decisions.Count;

    public int MatchingCount => _matching.Count;

    public IReadOnlyList<string> SetAsideNames => _setAside;

    public async Task EnterAsync(JaltanixConfigFile config, string? sourcePath)
    {
        Clear();
        var offered = configLoad.FilterConfigForCurrentSystem(config).SettingSections()
            .SelectMany(section => section.Items).ToHashSet();
        var setAside = new List<string>();
        var states = new Dictionary<string, LocKey>();
        var plans = new Dictionary<string, ChoiceValue.Keyed>();
        // The answer-file side sets up a new install; it is not applied to this PC.
        foreach (var (group, feature, _, items) in config.SettingSections().Where(section => section.Group != "Autounattend"))
        {
            foreach (var item in items)
            {
                var setting = SettingCatalog.Find(item.Id);
                var value = setting is null || !offered.Contains(item) ? null : ConfigFileMapper.DecodeValue(setting, item);
                // A setting this PC does not offer, or a value that names none of its states nor a plan, cannot be applied here.
                if (setting is not null && value is ChoiceValue.Keyed plan && setting.Options?.Source == OptionSource.PowerPlan)
                {
                    plans[setting.Id] = plan;
                    _wanted[setting.Id] = plan.Label;
                }
                else if (setting is not null && StateOf(setting, value) is { } state)
                {
                    states[setting.Id] = state;
                    _wanted[setting.Id] = localization.GetString(state.Value);
                }
                else
                {
                    setAside.Add(setting is null ? item.Name ?? item.Id : localization.SettingName(setting));
                    continue;
                }
                _items[setting.Id] = (group, feature, item);
            }
        }

        foreach (var (name, section) in new[] { (nameof(config.WindowsApps), config.WindowsApps), (nameof(config.ExternalApps), config.ExternalApps) })
        {
            if (section.Items.Where(item => item.IsSelected != false).Select(Definition).ToList() is { Count: > 0 } apps)
                _apps[name] = apps;
        }

        var found = await detection.DetectAsync([.. states.Keys.Select(id => SettingCatalog.Find(id)!)]);
        foreach (var (id, state) in states)
        {
            var now = found.GetValueOrDefault(id)?.State;
            _current[id] = now is { } held ? localization.GetString(held.Value) : null;
            if (now == state)
                _matching.Add(id);
        }
        if (plans.Count > 0 && await power.GetActivePowerPlanAsync() is { } active)
        {
            var live = new ChoiceValue.Keyed(active.Name, active.Guid);
            foreach (var (id, plan) in plans)
            {
                _current[id] = active.Name;
                if (await KeyedChoiceMatch.IsSameAsync(options, files, SettingCatalog.Find(id)!, plan, live, null))
                    _matching.Add(id);
            }
        }
        foreach (var id in _matching)
            _decisions[id] = false;
        _setAside = setAside;
        _sourcePath = sourcePath;
        IsInReviewMode = true;
        ReviewModeChanged?.Invoke(this, EventArgs.Empty);
    }

    public (string? Current, string Wanted)? Difference(string settingId) =>
        _wanted.TryGetValue(settingId, out var wanted) ? (_current.GetValueOrDefault(settingId), wanted) : null;

    public IReadOnlyList<string> AppsOf(string section) =>
        [.. _apps.GetValueOrDefault(section, []).Select(app => app.Name)];

    public bool? DecisionOf(string settingId) => _decisions.TryGetValue(settingId, out var apply) ? apply : null;

    public void Decide(string settingId, bool apply)
    {
        if (!_wanted.ContainsKey(settingId) && !_apps.ContainsKey(settingId) || DecisionOf(settingId) == apply)
            return;
        _decisions[settingId] = apply;
        DecisionsChanged?.Invoke(this, EventArgs.Empty);
    }

    public void AcceptAllRemaining()
    {
        foreach (var id in _wanted.Keys.Concat(_apps.Keys).Where(id => !_decisions.ContainsKey(id)))
            _decisions[id] = true;
        DecisionsChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// The accepted settings are applied after a backup, restarting only what they need, then the
    /// accepted app sections' apps are removed or installed; the settings and apps turned down join
    /// those set aside in the summary (a setting that already matched is neither).
    /// </summary>
    public async Task ApplyReviewedConfigAsync()
    {
        var accepted = _decisions.Where(decision => decision.Value && _wanted.ContainsKey(decision.Key)).Select(decision => decision.Key).ToList();
        var setAside = _setAside.Concat(_decisions
            .Where(decision => !decision.Value && _wanted.ContainsKey(decision.Key) && !_matching.Contains(decision.Key))
            .Select(decision => localization.SettingName(SettingCatalog.Find(decision.Key)!)))
            .Concat(_apps.Keys.Where(section => DecisionOf(section) == false).SelectMany(AppsOf)).ToList();
        var applied = Subset(accepted.Select(id => _items[id]).ToList());
        var restarts = accepted.Select(id => SettingCatalog.Find(id)!.Apply.Restart).OfType<RestartTarget>().ToList();
        var path = _sourcePath;
        List<string> notApplied = accepted.Count == 0 ? [] : [.. await execution.ApplySettingsQuietlyAsync(
            applied, path is null ? "review" : Path.GetFileNameWithoutExtension(path), createBackup: true,
            restartExplorer: restarts.Any(RestartTarget.IsExplorer), restartRegional: restarts.Any(RestartTarget.IsRegional))];
        foreach (var app in Accepted(nameof(JaltanixConfigFile.WindowsApps)))
        {
            if (!await WindowsAppsViewModel.RemoveAppAsync(app, bloatRemoval, backgroundTasks))
                notApplied.Add(app.Name);
        }
        foreach (var app in Accepted(nameof(JaltanixConfigFile.ExternalApps)))
        {
            if (!(await installer.InstallAppAsync(app)).Success)
                notApplied.Add(app.Name);
        }
        ExitReviewMode();
        await summary.ShowImportSummaryAsync(applied, path, setAside, notApplied);
    }

    public void ExitReviewMode()
    {
        Clear();
        IsInReviewMode = false;
        ReviewModeChanged?.Invoke(this, EventArgs.Empty);
    }

    private void Clear()
    {
        _wanted.Clear();
        _current.Clear();
        _matching.Clear();
        _items.Clear();
        _apps.Clear();
        _decisions.Clear();
        _setAside = [];
        _sourcePath = null;
    }

    private IReadOnlyList<ItemDefinition> Accepted(string section) => DecisionOf(section) == true ? _apps[section] : [];

    /// <summary>
    /// A file's app as the catalog knows it (with any removal script of its own), as a picked
    /// package's id names it, or else as the file describes it.
    /// </summary>
    private static ItemDefinition Definition(ConfigurationItem item) =>
        ScriptMigrationService.CatalogItems.Value.FirstOrDefault(app => app.Id == item.Id) ?? PackageSearchItem.FromId(item.Id) ?? new ItemDefinition
        {
            Id = item.Id,
            Name = item.Name ?? item.Id,
            AppxPackageName = item.AppxPackageName,
            CapabilityName = item.CapabilityName,
            OptionalFeatureName = item.OptionalFeatureName,
            WinGetPackageId = item.WinGetPackageId is { } id ? [id] : null,
        };

    /// <summary>A config of the accepted items alone, each on its side under its feature.</summary>
    private static JaltanixConfigFile Subset(IReadOnlyList<(string Group, string Feature, ConfigurationItem Item)> items)
    {
        FeatureGroupSection Side(string group) => new()
        {
            IsIncluded = true,
            Features = items.Where(entry => entry.Group == group).GroupBy(entry => entry.Feature)
                .ToDictionary(feature => feature.Key, feature => new ConfigSection { IsIncluded = true, Items = [.. feature.Select(entry => entry.Item)] }),
        };
        return new JaltanixConfigFile { Optimize = Side("Optimize"), Customize = Side("Customize") };
    }

    private static LocKey? StateOf(Setting setting, ChoiceValue? value) => value switch
    {
        ChoiceValue.Toggle toggle => TwoState.Label(ControlKind.Toggle, toggle.On),
        ChoiceValue.CheckBox box => TwoState.Label(ControlKind.CheckBox, box.Checked),
        ChoiceValue.Option { Index: var index } when index >= 0 && index < setting.States.Count => setting.States[index].Label,
        _ => null,
    };
}
