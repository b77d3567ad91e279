using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Localization;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.TechnicalDetails;
using Jaltanix.UI.Features.Common.Interfaces;

namespace Jaltanix.UI.Features.Optimize.ViewModels;

/// <summary>The cards of a list of catalog settings, as every settings section shows them.</summary>
internal static class SettingCards
{
    /// <summary>
    /// One card per setting, a child under its parent's card and the rest under their group names.
    /// </summary>
    public static void Build(IReadOnlyList<Setting> settings, Func<Setting, SettingItemViewModel> card,
        Dictionary<string, SettingItemViewModel> items, ICollection<SettingsGroup> groups, ILocalizationService localization)
    {
        foreach (var setting in settings)
            items[setting.Id] = card(setting);
        foreach (var child in settings.Where(s => s.UiParentId is not null))
            items[child.UiParentId!].Children.Add(items[child.Id]);
        foreach (var group in settings.Where(s => s.UiParentId is null).GroupBy(s => Text(s.Display.GroupName, localization)))
            groups.Add(new SettingsGroup(group.Key, group.Select(s => items[s.Id])));
    }

    /// <summary>A setting's card: its name, description, options and technical details; a pick goes to <paramref name="pick"/>.</summary>
    public static SettingItemViewModel Card(Setting setting, ISettingsFeatureViewModel owner, ILocalizationService localization,
        ILogService log, Func<SettingItemViewModel, Task> pick)
    {
        var item = new SettingItemViewModel(setting.Id, localization, log)
        {
            ParentFeatureViewModel = owner,
            ApplyChange = (item, _) => pick(item),
            Name = localization.SettingName(setting),
            Description = Text(setting.Display.Description, localization),
        };
        if (SettingChoices.InputTemplateKey(setting) == "ComboBoxInputTemplate")
            item.ComboBoxOptions = [.. setting.States.Select((state, index) => new ComboBoxDisplayOption(Text(state.Label, localization), index))];
        item.TechnicalDetailMatrix = OptionMatrixBuilder.For(setting, localization);
        item.ShowTechnicalDetailsBar = item.TechnicalDetailMatrix.Rows.Count > 0;
        return item;
    }

    public static string Text(LocKey key, ILocalizationService localization) =>
        key.Value is { } name ? localization.GetString(name) : string.Empty;
}
