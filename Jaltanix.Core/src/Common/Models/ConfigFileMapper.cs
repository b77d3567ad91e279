using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Constants;
using Jaltanix.Core.Features.Common.Selections;

namespace Jaltanix.Core.Features.Common.Models;

/// <summary>Reads a configuration file into a selection against a catalog, and writes one back.</summary>
public static class ConfigFileMapper
{
    /// <summary>
    /// The settings the file chooses, under their current ids, with the files they carry. Items
    /// the catalog no longer knows, or whose value does not decode, are left out; apps are not read.
    /// </summary>
    public static SelectionSet FromFile(JaltanixConfigFile config, IReadOnlyDictionary<string, IReadOnlyList<Setting>> byFeature)
    {
        var catalog = byFeature.Values.SelectMany(settings => settings).ToDictionary(setting => setting.Id);
        var choices = new List<SettingChoice>();
        var files = new List<CarriedFile>();
        foreach (var (_, _, _, items) in config.SettingSections())
        {
            foreach (var item in items)
            {
                if (catalog.GetValueOrDefault(SettingIdAliases.Normalize(item.Id)) is not { } setting
                    || DecodeValue(setting, item) is not { } value)
                    continue;
                choices.Add(new SettingChoice(setting.Id, value));
                if (item.File is { Base64: { Length: > 0 } base64 } file)
                    files.Add(new CarriedFile(setting.Id, file.Destination, base64));
            }
        }
        return new SelectionSet(choices, [], []) { Files = files };
    }

    /// <summary>
    /// A file holding every chosen setting under its feature, on the side that feature belongs to,
    /// and the apps the set removes and installs.
    /// </summary>
    public static JaltanixConfigFile ToFile(SelectionSet set, IReadOnlyDictionary<string, IReadOnlyList<Setting>> byFeature)
    {
        var file = new JaltanixConfigFile();
        foreach (var (feature, settings) in byFeature)
        {
            var items = settings
                .Select(setting => (setting.Id, Value: set.Value(setting.Id)))
                .Where(chosen => chosen.Value is not null)
                .Select(chosen => Encode(chosen.Id, chosen.Value!, set.Files.LastOrDefault(f => f.SettingId == chosen.Id)))
                .ToList();
            if (items.Count == 0)
                continue;

            var side = FeatureDefinitions.Optimize.Contains(feature) ? file.Optimize
                : FeatureDefinitions.Customize.Contains(feature) ? file.Customize
                : file.Autounattend;
            side.IsIncluded = true;
            side.Features[feature] = new ConfigSection { IsIncluded = true, Items = items };
        }
        file.WindowsApps = Apps(set.WindowsApps);
        file.ExternalApps = Apps(set.ExternalApps);
        return file;
    }

    private static ConfigSection Apps(IReadOnlyList<AppChoice> apps) => new()
    {
        IsIncluded = apps.Count > 0,
        Items = [.. apps.Select(app => new ConfigurationItem
        {
            Id = app.Id,
            Name = app.Name,
            IsSelected = true,
            AppxPackageName = app.AppxPackageName,
            CapabilityName = app.CapabilityName,
            OptionalFeatureName = app.OptionalFeatureName,
            WinGetPackageId = app.WinGetPackageId,
        })],
    };

    /// <summary>The choice an item holds; null when it holds none. A switch and a box differ only by the control.</summary>
    public static ChoiceValue? DecodeValue(Setting setting, ConfigurationItem item) => item switch
    {
        { Rows: { } rows } => new ChoiceValue.List([.. rows.Select(row => new ChoiceValue.ListRow(row))]),
        { SelectedKey: { } key } => new ChoiceValue.Keyed(item.Text ?? key, key),
        { SelectedIndex: { } index } => new ChoiceValue.Option(index),
        { IsSelected: { } on } when setting.Control == ControlKind.CheckBox => new ChoiceValue.CheckBox(on),
        { IsSelected: { } on } => new ChoiceValue.Toggle(on),
        _ => null,
    };

    private static ConfigurationItem Encode(string id, ChoiceValue value, CarriedFile? carried)
    {
        var item = value switch
        {
            ChoiceValue.Toggle toggle => new ConfigurationItem { IsSelected = toggle.On },
            ChoiceValue.CheckBox box => new ConfigurationItem { IsSelected = box.Checked },
            ChoiceValue.Option option => new ConfigurationItem { SelectedIndex = option.Index },
            ChoiceValue.Keyed keyed => new ConfigurationItem { SelectedKey = keyed.Key, Text = keyed.Label },
            ChoiceValue.List list => new ConfigurationItem { Rows = [.. list.Rows.Select(row => new Dictionary<string, string>(row.Values))] },
            _ => new ConfigurationItem(),
        };
        item.Id = id;
        if (carried is not null)
            item.File = new CarriedFileItem { Destination = carried.Destination, Base64 = carried.Base64 };
        return item;
    }
}
