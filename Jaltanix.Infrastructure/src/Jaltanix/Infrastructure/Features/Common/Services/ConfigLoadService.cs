/*
 * Turns .jaltanix bytes into a current-format config and shapes configs for this machine. Reads
 * and parses pass each deserialized config through the migration service before returning it. Read
 * and parse failures are logged as warnings and returned as null rather than thrown. A config can
 * then be cut down to the settings this machine offers, or a built-in one can be built from the
 * catalog's recommended or Windows-default states.
 */
using System.Text.Json;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Constants;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.Selections;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>Reads .jaltanix files and brings them to the current format.</summary>
internal sealed class ConfigLoadService(IFileSystemService files, IConfigMigrationService migration,
    ICatalogSettingsRegistry registry, ILogService log) : IConfigLoadService
{
    /// <summary>The running Windows build; the catalog's ranges look at the build number only.</summary>
    internal static WinBuild CurrentBuild => new(Environment.OSVersion.Version.Build, 0);

    public async Task<JaltanixConfigFile?> ReadConfigurationAsync(string filePath)
    {
        try
        {
            // Only I/O and access errors are caught here, because JSON errors are already turned
            // into null inside ParseConfiguration.
            return ParseConfiguration(await files.ReadAllBytesAsync(filePath).ConfigureAwait(false), filePath);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            log.LogWarning($"Could not read {filePath}: {ex.Message}");
            return null;
        }
    }

    public JaltanixConfigFile? ParseConfiguration(byte[] content, string source)
    {
        try
        {
            // A file holding the JSON literal null deserializes to null and returns without
            // migration.
            if (JsonSerializer.Deserialize<JaltanixConfigFile>(content, ConfigFileConstants.JsonOptions) is not { } config)
                return null;
            // Migration changes the object in place, so the config returned is the migrated one.
            migration.MigrateConfig(config);
            return config;
        }
        catch (JsonException ex)
        {
            log.LogWarning($"{source} is not a Jaltanix configuration: {ex.Message}");
            return null;
        }
    }

    /// <summary>
    /// Drops the items of known settings that this machine does not offer; an unknown item stays,
    /// so whoever applies it can report it.
    /// </summary>
    public JaltanixConfigFile FilterConfigForCurrentSystem(JaltanixConfigFile config)
    {
        // An id the catalog does not know is kept. A known id is kept only when the registry
        // offers it in the current machine's scope.
        bool Offered(ConfigurationItem item) => SettingCatalog.Find(item.Id) is null
            || registry.GetById(item.Id, CatalogScope.CurrentMachine) is not null;

        // Feature keys and IsIncluded flags carry over even when every item is dropped, so a
        // feature can end up with an empty Items list.
        FeatureGroupSection Filter(FeatureGroupSection side) => new()
        {
            IsIncluded = side.IsIncluded,
            Features = side.Features.ToDictionary(feature => feature.Key, feature => new ConfigSection
            {
                IsIncluded = feature.Value.IsIncluded,
                Items = feature.Value.Items.Where(Offered).ToList(),
            }),
        };

        // The result is a new file. Autounattend and the app lists are assigned as they are,
        // without filtering.
        return new JaltanixConfigFile
        {
            Version = config.Version,
            CreatedAt = config.CreatedAt,
            ComputerName = config.ComputerName,
            TargetBuild = config.TargetBuild,
            Optimize = Filter(config.Optimize),
            Customize = Filter(config.Customize),
            Autounattend = config.Autounattend,
            WindowsApps = config.WindowsApps,
            ExternalApps = config.ExternalApps,
        };
    }

    /// <summary>Each catalog setting in the first state that holds the asked role on this build.</summary>
    public Task<JaltanixConfigFile?> ReadEmbeddedConfigurationAsync(bool windowsDefaults)
    {
        var role = windowsDefaults ? RoleKind.WindowsDefault : RoleKind.Recommended;
        // The build is read once, so every setting is judged against the same build.
        var build = CurrentBuild;
        // Each setting's choice is the index of its first state holding the role. For example,
        // with states [Off, On] where only On holds Recommended, the choice is Option(1). A
        // setting with no such state gets -1 and is dropped.
        var choices = SettingCatalog.All
            .Select(setting => (setting.Id, Index: setting.States.ToList()
                .FindIndex(state => state.HasRole(role, build, PowerContext.Always))))
            .Where(chosen => chosen.Index >= 0)
            .Select(chosen => new SettingChoice(chosen.Id, new ChoiceValue.Option(chosen.Index)))
            .ToList();
        // The selection carries only setting choices, with empty collections for the other two
        // parts.
        return Task.FromResult<JaltanixConfigFile?>(
            ConfigFileMapper.ToFile(new SelectionSet(choices, [], []), SettingCatalog.ByFeature));
    }
}
