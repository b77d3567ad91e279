/*
 * Loads the registry hives of a mounted image, wraps them in an offline registry and an offline
 * state writer, then turns each chosen setting into catalog apply ops and replays them against
 * those hives. The image's build is read first because op resolution depends on it. A picked power
 * plan is handed to the writer before any setting runs. Each setting ends up applied, deferred to
 * setup, or failed, and the outcome carries the failed ids and the count applied.
 */
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Core.Features.Customize.Interfaces;
using Jaltanix.Core.Features.Optimize.Interfaces;
using Jaltanix.Core.Features.WimUtil.Interfaces;
using Jaltanix.Core.Features.WimUtil.Models;
using Jaltanix.Infrastructure.Features.Autounattend.Helpers;
using Jaltanix.Infrastructure.Features.Optimize.Services;

namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>
/// Applies a setting selection to the loaded hives of a mounted image, using the same
/// catalog ops the answer file reads.
/// </summary>
internal sealed class OfflineSettingsApplier : IOfflineSettingsApplier
{
    private readonly IOfflineHiveLoader _hives;
    private readonly IRegistryHiveNative _hiveNative;
    private readonly IWindowsRegistryService _registry;
    private readonly IOptionProviderRegistry _optionProviders;
    private readonly IScheduledTaskStateService _tasks;
    private readonly IPowerCfgApplier _powerCfg;
    private readonly IPowerPlanActivationService _activation;
    private readonly IWindowsThemeService _theme;
    private readonly IDnsSettingsService _dns;
    private readonly ISystemParametersService _systemParameters;
    private readonly ILogService _log;

    public OfflineSettingsApplier(IOfflineHiveLoader hives, IRegistryHiveNative hiveNative,
        IWindowsRegistryService registry, IOptionProviderRegistry optionProviders,
        IScheduledTaskStateService tasks, IPowerCfgApplier powerCfg,
        IPowerPlanActivationService activation, IWindowsThemeService theme, IDnsSettingsService dns, ISystemParametersService systemParameters, ILogService log)
    {
        _hives = hives; _hiveNative = hiveNative; _registry = registry;
        _optionProviders = optionProviders; _tasks = tasks; _powerCfg = powerCfg;
        _activation = activation;
        _theme = theme; _dns = dns; _systemParameters = systemParameters;
        _log = log;
    }

    public async Task<OfflineStepOutcome> ApplyAsync(string mountDir, SelectionSet set,
        IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken)
    {
        // The await using disposes the loaded hives when ApplyAsync returns or throws, so every
        // write to the image has to happen inside this method.
        await using var hives = await _hives.LoadAsync(mountDir, cancellationToken).ConfigureAwait(false);
        var offline = new OfflineRegistry(_registry, hives, _hiveNative, _log);
        var state = new OfflineStateWriter(offline, _tasks, _powerCfg, _activation, _theme, _dns, _systemParameters, _log);
        // BuildOf throws InvalidOperationException when the image has no parsable build number, so
        // in that case nothing is applied at all.
        var build = BuildOf(offline);

        var catalog = SettingCatalog.All;
        var failures = new List<string>();
        var applied = 0;

        // The plan is picked before the loop so that every later power op writes into it; a failed
        // activation is only logged and is not counted as a failure.
        if (PickedPowerPlan(set, catalog) is { } scheme)
        {
            state.PickedPowerPlan = scheme;
            if (!state.ActivatePowerPlan(scheme.ToString("D")))
                _log.LogInformation(
                    "The power plan could not be made active in the image; setup activates it");
        }

        foreach (var choice in set.Settings)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // Ids are normalized through SettingIdAliases before the lookup, so an aliased id
            // finds the same catalog entry; an id with no entry counts as a failure.
            var setting = catalog.FirstOrDefault(s => s.Id == SettingIdAliases.Normalize(choice.SettingId));
            if (setting is null)
            {
                _log.LogWarning(ApplyOpScriptEmitter.MissingSettingMessage(choice.SettingId));
                failures.Add(choice.SettingId);
                continue;
            }

            // Skipped choices are neither failures nor counted in applied.
            if (IsHandledElsewhere(setting, choice.Value)) continue;

            // A null result means the chosen value could not be turned into ops for this setting
            // and image build.
            var ops = ApplyOpScriptEmitter.OpsFor(setting, choice.Value, catalog, build, _optionProviders);
            if (ops is null)
            {
                _log.LogWarning(ApplyOpScriptEmitter.UnresolvedMessage(setting, choice.Value));
                failures.Add(setting.Id);
                continue;
            }

            // Sync ops are replayed one by one against the loaded hives; a write the
            // hives refuse is left for setup.
            var failure = new List<string>();
            // Counts the ops whose write the loaded hives refused, which are left for setup rather
            // than reported as failures.
            var deferred = 0;
            foreach (var op in ApplyPlan.From(ops).SyncOps)
            {
                // The refusal counter is snapshotted before each op so a failure can be traced to
                // the hives. If Refusals goes from 3 to 4 during the op, the op is deferred; if it
                // stays at 3, the op's failures are recorded.
                var refused = offline.Refusals;
                // Each op runs in its own single-op plan, so one refused or failed op does not
                // stop the rest, and a refusal can be tied to exactly one op.
                var result = ApplyExecutor.Execute(new ApplyPlan([op], []), state);
                if (result.AllSucceeded) continue;
                if (offline.Refusals > refused) deferred++;
                else failure.AddRange(result.Failures);
            }

            // A real failure outranks a deferral, so a setting with both is reported as failed;
            // applied only counts settings whose every op succeeded.
            if (failure.Count > 0)
            {
                _log.LogWarning(
                    $"'{setting.Id}' did not fully apply to the image: {string.Join("; ", failure)}");
                failures.Add(setting.Id);
            }
            else if (deferred > 0)
            {
                _log.LogInformation(
                    $"'{setting.Id}' writes outside the loaded hives; setup applies it");
            }
            else
                applied++;
        }

        // Deferred and skipped settings do not count against success; only unknown, unresolved or
        // failed settings do.
        return new OfflineStepOutcome(failures.Count == 0, failures, applied);
    }

    /// <summary>
    /// A choice that picks one plan from OptionSource.PowerPlan: the selection's Keyed
    /// key is the power plan's guid.
    /// </summary>
    private static Guid? PickedPowerPlan(SelectionSet set, IReadOnlyList<Setting> catalog)
    {
        // The first choice that qualifies wins. Its value must be Keyed with a key that parses as
        // a Guid, and its setting must draw options from PowerPlan, so guid keys of other settings
        // are passed over.
        foreach (var choice in set.Settings)
        {
            if (choice.Value is not ChoiceValue.Keyed { Key: var key }
                || !Guid.TryParse(key, out var scheme)) continue;
            var setting = catalog.FirstOrDefault(s => s.Id == SettingIdAliases.Normalize(choice.SettingId));
            if (setting?.Options?.Source == OptionSource.PowerPlan) return scheme;
        }

        return null;
    }

    /// <summary>
    /// True when the choice is not applied to the loaded hives here: an answer-file-only
    /// setting, a power plan pick (handled apart), or an unselected action.
    /// </summary>
    private static bool IsHandledElsewhere(Setting setting, ChoiceValue value) =>
        setting.IsAnswerFileOnly || setting.Options?.Source == OptionSource.PowerPlan
        || ApplyOpScriptEmitter.IsUnselectedAction(setting, value);

    /// <summary>
    /// Parses CurrentBuildNumber from the image's SOFTWARE hive and takes UBR only when it is an
    /// int, else 0. For example, "22631" with UBR 4037 gives WinBuild(22631, 4037), and a missing
    /// UBR gives WinBuild(22631, 0).
    /// </summary>
    private static WinBuild BuildOf(OfflineRegistry offline)
    {
        var build = offline.GetValue(
            @"HKLM\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "CurrentBuildNumber") as string;
        if (!int.TryParse(build, out var number))
            throw new InvalidOperationException(
                "The image does not say which Windows build it is");
        var ubr = offline.GetValue(
            @"HKLM\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "UBR");
        return new WinBuild(number, ubr is int r ? r : 0);
    }
}
