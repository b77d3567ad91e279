using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.UI.Features.Common.Services;

/// <summary>
/// What builder mode has collected: the selection it started from (its seed) with the changes made
/// since. Entering or leaving builder mode starts afresh; changing only the target keeps the work.
/// </summary>
public sealed class BuilderSelection
{
    private readonly ISettingSnapshotSource _snapshot;
    private readonly IConfigLoadService _configLoad;
    private readonly ICatalogScopeProvider _scope;
    private readonly IApplicationModeService _mode;
    private JaltanixMode _lastMode;

    public BuilderSelection(IApplicationModeService mode, ISettingSnapshotSource snapshot, IConfigLoadService configLoad,
        ICatalogScopeProvider scope)
    {
        _mode = mode;
        _snapshot = snapshot;
        _configLoad = configLoad;
        _scope = scope;
        _lastMode = mode.CurrentMode;
        mode.ModeChanged += (_, _) =>
        {
            if (mode.CurrentMode == _lastMode)
                return;
            _lastMode = mode.CurrentMode;
            Current = SelectionSet.Empty;
            Seed = null;
            StartedFrom = null;
            ConfigPath = null;
        };
    }

    public SelectionSet Current { get; private set; } = SelectionSet.Empty;

    /// <summary>What the selection started from; null until it is seeded.</summary>
    public BuilderSeed? Seed { get; private set; }

    /// <summary>The config the builder was started from, which the ConfigFile seed goes back to.</summary>
    public JaltanixConfigFile? StartedFrom { get; private set; }

    /// <summary>The config file the builder saves to, once it has one.</summary>
    public string? ConfigPath { get; set; }

    /// <summary>Raised after the selection started from a seed or a config, so the pages show it.</summary>
    public event EventHandler? Started;

    /// <summary>
    /// Starts again from a seed: this PC's settings, the program's recommended or Windows' defaults,
    /// or the started-from config. The first seeding keeps what was picked before it over the seed.
    /// </summary>
    public async Task SeedAsync(BuilderSeed seed)
    {
        var picked = Seed is null ? Current : SelectionSet.Empty;
        var seeded = seed switch
        {
            BuilderSeed.CurrentMachine => new SelectionSet(await _snapshot.CaptureAsync(_scope.Current), [], []),
            BuilderSeed.ConfigFile => FromConfig(StartedFrom!),
            _ => await _configLoad.ReadEmbeddedConfigurationAsync(seed == BuilderSeed.WindowsDefaults) is { } config
                ? FromConfig(config)
                : SelectionSet.Empty,
        };
        Current = seeded with
        {
            Settings = [.. seeded.Settings.Where(choice => picked.Value(choice.SettingId) is null), .. picked.Settings],
            WindowsApps = [.. seeded.WindowsApps.UnionBy(picked.WindowsApps, app => app.Id)],
            ExternalApps = [.. seeded.ExternalApps.UnionBy(picked.ExternalApps, app => app.Id)],
        };
        Seed = seed;
        Started?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Starts from a config's settings, apps and carried files.</summary>
    public void StartFrom(JaltanixConfigFile config)
    {
        StartedFrom = config;
        Current = FromConfig(config);
        Seed = BuilderSeed.ConfigFile;
        Started?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Records a setting's new value in place of the one it had.</summary>
    public void Choose(SettingChoice choice)
    {
        Current = Current with { Settings = [.. Current.Settings.Where(c => c.SettingId != choice.SettingId), choice] };
        _mode.HasBuilderChanges = true;
    }

    /// <summary>Records the apps a removal (Windows apps) or an install (external apps) collects.</summary>
    public void ChooseApps(bool windowsApps, IEnumerable<ItemDefinition> apps)
    {
        var chosen = apps.Select(app => new AppChoice(app.Id, app.Name, app.AppxPackageName ?? [], app.CapabilityName,
            app.OptionalFeatureName, app.WinGetPackageId?.FirstOrDefault()));
        Current = windowsApps
            ? Current with { WindowsApps = [.. Current.WindowsApps.UnionBy(chosen, app => app.Id)] }
            : Current with { ExternalApps = [.. Current.ExternalApps.UnionBy(chosen, app => app.Id)] };
        _mode.HasBuilderChanges = true;
    }

    private static SelectionSet FromConfig(JaltanixConfigFile config)
    {
        var set = ConfigFileMapper.FromFile(config, SettingCatalog.ByFeature);
        return set with
        {
            WindowsApps = Apps(config.WindowsApps),
            ExternalApps = Apps(config.ExternalApps),
            Files = [.. set.Files, .. config.CarriedAlbumFiles],
        };
    }

    private static AppChoice[] Apps(ConfigSection section) =>
    [
        .. section.Items.Where(item => item.IsSelected != false).Select(item => new AppChoice(item.Id, item.Name ?? item.Id,
            item.AppxPackageName ?? [], item.CapabilityName, item.OptionalFeatureName, item.WinGetPackageId)),
    ];
}
