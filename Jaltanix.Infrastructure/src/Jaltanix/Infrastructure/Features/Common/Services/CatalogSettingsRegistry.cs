/*
 * Filters the catalog once to the settings this PC offers and caches that view. CatalogScope.All
 * skips the filter and returns SettingCatalog.ByFeature unchanged. Lookups by id first pass
 * through SettingIdAliases.Normalize, so an alias finds the same setting.
 */
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Interfaces;
using Windows.Win32;
using Windows.Win32.System.Power;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>
/// The settings catalog by feature. CurrentMachine leaves out what this PC does not offer: another
/// Windows build, hardware it lacks, or a setting that only an answer file can carry.
/// </summary>
public sealed class CatalogSettingsRegistry : ICatalogSettingsRegistry
{
    private IReadOnlyDictionary<string, IReadOnlyList<Setting>>? _thisMachine;

    public Task InitializeAsync()
    {
        // Because of ??=, the filter runs only on the first call, so the build and battery are
        // read once and not again.
        _thisMachine ??= SettingCatalog.ByFeature.ToDictionary(
            feature => feature.Key,
            feature => (IReadOnlyList<Setting>)feature.Value.Where(OfferedHere(ConfigLoadService.CurrentBuild, HasBattery())).ToArray());
        return Task.CompletedTask;
    }

    public IReadOnlyList<Setting> GetByFeature(string featureId, CatalogScope scope = default) =>
        GetAll(scope).TryGetValue(featureId, out var settings) ? settings : [];

    /// <summary>
    /// Returns null despite the non-null type when the id is not in the scope, so a setting
    /// filtered out for this machine is not found by default.
    /// </summary>
    public Setting GetById(string settingId, CatalogScope scope = default) =>
        GetAll(scope).Values.SelectMany(settings => settings).FirstOrDefault(setting => setting.Id == SettingIdAliases.Normalize(settingId))!;

    /// <summary>
    /// The dictionary indexer throws KeyNotFoundException for an id the catalog lacks.
    /// </summary>
    public string GetFeatureIdForSetting(string settingId) => SettingCatalog.FeatureById[SettingIdAliases.Normalize(settingId)];

    public IReadOnlyDictionary<string, IReadOnlyList<Setting>> GetAll(CatalogScope scope = default)
    {
        if (scope == CatalogScope.All)
            return SettingCatalog.ByFeature;
        // InitializeAsync completes synchronously, so _thisMachine is set by the time it is read.
        InitializeAsync();
        return _thisMachine!;
    }

    internal static Func<Setting, bool> OfferedHere(WinBuild build, bool hasBattery) => setting =>
        !setting.IsAnswerFileOnly
        && (setting.Availability.Builds.Count == 0 || setting.Availability.Builds.Any(range => range.Contains(build)))
        && (hasBattery || !setting.Availability.Hardware.Contains(HardwareRequirement.Battery));

    private static unsafe bool HasBattery()
    {
        SYSTEM_POWER_CAPABILITIES capabilities;
        // Off Windows, or when GetPwrCapabilities fails, the && stops early and no battery is
        // assumed.
        return OperatingSystem.IsWindows() && PInvoke.GetPwrCapabilities(&capabilities) && capabilities.SystemBatteriesPresent;
    }
}
