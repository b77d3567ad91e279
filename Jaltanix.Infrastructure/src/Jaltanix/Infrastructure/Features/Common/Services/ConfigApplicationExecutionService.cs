using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Infrastructure.Features.Autounattend.Helpers;
using Jaltanix.Infrastructure.Features.Common.Catalog;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>
/// Applies a config's settings to this machine with the live apply engine, one setting after
/// another, and restarts Explorer and the regional settings once at the end rather than per
/// setting. A config carries every state it wants, so no cascade is resolved here.
/// </summary>
internal sealed class ConfigApplicationExecutionService(
    IStateWriter writer, IFileStore fileStore, IExplorerRestartService explorer,
    IConfigurationService configuration, IOptionProviderRegistry optionProviders, ILocalizationService localization,
    ILogService log, ICatalogDetectionService detection) : IConfigApplicationExecutionService
{
    public async Task<IReadOnlyList<string>> ApplySettingsQuietlyAsync(JaltanixConfigFile config, string name,
        bool createBackup, bool restartExplorer, bool restartRegional)
    {
        if (createBackup)
            await configuration.CreateUserBackupConfigAsync().ConfigureAwait(false);

        var items = new[] { config.Optimize, config.Customize }
            .SelectMany(side => side.Features.Values)
            .SelectMany(section => section.Items)
            .ToList();
        // The pictures the choices name are put in place before the choices point at them.
        var carried = items
            .Where(item => item.File is { Base64.Length: > 0 })
            .Select(item => new CarriedFile(item.Id, item.File!.Destination, item.File.Base64!))
            .ToList();
        if (carried.Count > 0)
            await fileStore.MaterializeAsync(SelectionSet.Empty with { Files = carried }).ConfigureAwait(false);

        var failed = await Task.Run(() => items.Select(Apply).OfType<string>().ToList()).ConfigureAwait(false);

        if (restartExplorer && await explorer.RestartAsync().ConfigureAwait(false) is { Success: false })
            log.LogWarning($"Config '{name}': Explorer did not restart");
        if (restartRegional)
            ExplorerRestartService.BroadcastSettingChange("intl");

        log.LogInformation($"Config '{name}': {items.Count - failed.Count} of {items.Count} settings applied");
        // A profile switch, --config and an import all end here; the cards show what they did.
        detection.NotifyStatesChanged();
        return failed;
    }

    /// <summary>The name of the setting when it did not apply, otherwise null.</summary>
    private string? Apply(ConfigurationItem item)
    {
        if (SettingCatalog.Find(item.Id) is not { } setting)
        {
            log.LogWarning(ApplyOpScriptEmitter.MissingSettingMessage(item.Id));
            return string.IsNullOrEmpty(item.Name) ? item.Id : item.Name;
        }

        if (ConfigFileMapper.DecodeValue(setting, item) is not { } value)
        {
            log.LogWarning($"'{setting.Id}' holds no choice");
            return localization.SettingName(setting);
        }

        // An unticked action, or a setting meant only for an answer file, has nothing to do here.
        if (setting.IsAnswerFileOnly || ApplyOpScriptEmitter.IsUnselectedAction(setting, value))
            return null;

        if (ApplyOpScriptEmitter.OpsFor(setting, value, SettingCatalog.All, ConfigLoadService.CurrentBuild, optionProviders) is not { } ops)
        {
            log.LogWarning(ApplyOpScriptEmitter.UnresolvedMessage(setting, value));
            return localization.SettingName(setting);
        }

        var result = ApplyExecutor.Execute(ApplyPlan.From(ops), writer);
        if (result.AllSucceeded)
            return null;
        log.LogWarning($"'{setting.Id}' did not fully apply: {string.Join("; ", result.Failures)}");
        return localization.SettingName(setting);
    }
}
