using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Constants;
using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Core.Features.Common.Selections
{
    /// <summary>
    /// How well a configuration file covers the catalog it is measured against.
    ///
    ///   - <b>Retired</b>: items with no Id, or whose Id the catalog no longer resolves.
    ///   - <b>Moved</b>: items the catalog resolves, but that the file names by a former Id or
    ///     files under a feature other than the one the catalog now assigns.
    ///   - <b>Missing</b>: non-action settings shown by a settings feature that the file does not carry.
    /// </summary>
    public sealed record ConfigCoverage(
        IReadOnlyList<ConfigurationItem> Retired,
        IReadOnlyList<Setting> Missing,
        int Moved)
    {
        /// <summary>
        /// Shared result for when nothing was measured; IsComplete is true and CanUpdate is false.
        /// </summary>
        public static ConfigCoverage Empty { get; } = new([], [], 0);

        /// <summary>
        /// Nothing is retired, missing or moved.
        /// </summary>
        public bool IsComplete => Retired.Count == 0 && Missing.Count == 0 && Moved == 0;

        /// <summary>
        /// An update is worth offering when items are retired or moved.
        /// </summary>
        public bool CanUpdate => Retired.Count > 0 || Moved > 0;

        /// <param name="shownByFeature">
        /// The settings each feature shows; only settings features are checked for missing settings.
        /// </param>
        public static ConfigCoverage Measure(JaltanixConfigFile config, IReadOnlyDictionary<string, IReadOnlyList<Setting>> shownByFeature)
        {
            var retired = new List<ConfigurationItem>();
            var known = new HashSet<string>(StringComparer.Ordinal);
            var moved = 0;
            // Ordinal matching: Ids that differ only in case count as different settings.
            foreach (var (_, feature, _, items) in config.SettingSections())
            {
                foreach (var item in items)
                {
                    // An item with no Id goes straight to retired without a catalog lookup.
                    var current = string.IsNullOrEmpty(item.Id) ? null : SettingCatalog.Find(item.Id);

                    // An item the catalog cannot resolve is retired.
                    if (current is null) { retired.Add(item); continue; }

                    // Recorded by current Id, so a setting named by a former Id still counts as
                    // present when checking for missing settings.
                    known.Add(current.Id);

                    // Moved when named by a former Id, or filed under a feature other than the
                    // catalog's; feature ids are normalized first so aliases of one feature match.
                    if (item.Id != current.Id || FeatureIdAliases.Normalize(feature) != SettingCatalog.FeatureById[current.Id])
                        moved++;
                }
            }

            // Action controls are never expected in a file, so they are never reported missing; a
            // feature that is not a settings feature contributes nothing here.
            var missing = shownByFeature
                .Where(feature => FeatureDefinitions.IsSettingsFeature(feature.Key))
                .SelectMany(feature => feature.Value)
                .Where(s => s.Control != ControlKind.Action && !known.Contains(s.Id))
                .ToList();

            return new ConfigCoverage(retired, missing, moved);
        }

        /// <summary>
        /// The file an Update writes: the same selections, carried onto this build's catalog.
        /// The computer name, target build and app selections are kept as the file had them.
        /// </summary>
        public static JaltanixConfigFile Updated(JaltanixConfigFile config)
        {
            // Round trip through the mapper: reading the file against the current catalog and
            // writing it back re-files every selection under its current Id and feature.
            var updated = ConfigFileMapper.ToFile(
                ConfigFileMapper.FromFile(config, SettingCatalog.ByFeature), SettingCatalog.ByFeature);

            // The round trip does not carry these fields, so they are copied back from the source
            // file afterwards.
            updated.ComputerName = config.ComputerName;
            updated.TargetBuild = config.TargetBuild;
            updated.WindowsApps = config.WindowsApps;
            updated.ExternalApps = config.ExternalApps;

            return updated;
        }
    }
}
