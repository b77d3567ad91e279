using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Constants;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>
/// Brings a config written by an older version to the current names: retired setting ids become
/// their current ones, and features filed under a former id join the current feature.
/// </summary>
internal sealed class ConfigMigrationService : IConfigMigrationService
{
    public void MigrateConfig(JaltanixConfigFile config)
    {
        foreach (var side in new[] { config.Optimize, config.Customize, config.Autounattend })
        {
            // Two keys that now name one feature are merged, in file order.
            side.Features = side.Features
                .GroupBy(feature => FeatureIdAliases.Normalize(feature.Key))
                .ToDictionary(group => group.Key, group => group.Count() == 1 ? group.First().Value : new ConfigSection
                {
                    IsIncluded = group.Any(feature => feature.Value.IsIncluded),
                    Items = group.SelectMany(feature => feature.Value.Items).ToList(),
                });

            // An id the catalog knows, under a former name or spelling, takes the current one; an
            // unknown id keeps its spelling.
            foreach (var item in side.Features.Values.SelectMany(section => section.Items))
                if (SettingCatalog.Find(item.Id) is { } setting)
                    item.Id = setting.Id;
        }
    }
}
