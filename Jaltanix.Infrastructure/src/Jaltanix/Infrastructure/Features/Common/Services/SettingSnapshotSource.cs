using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Localization;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Core.Features.Optimize.Interfaces;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>
/// The machine's settings as choices, read by detection: a two-state setting as its switch or box,
/// any other as the index of its detected state, and a power-plan setting as the active plan by its
/// name and GUID.
/// </summary>
internal sealed class SettingSnapshotSource(ICatalogDetectionService detection, IOptionProviderRegistry options,
    IFileStore files, IPowerService power) : ISettingSnapshotSource
{
    // A view of the fixed catalog, so one serves the process.
    private static readonly CatalogSettingsRegistry Registry = new();

    public async Task<IReadOnlyList<SettingChoice>> CaptureAsync(CatalogScope scope)
    {
        var settings = Registry.GetAll(scope).Values.SelectMany(features => features)
            .Where(setting => setting.Control is not (ControlKind.Action or ControlKind.Special))
            .ToList();
        var detected = await detection.DetectAsync(settings).ConfigureAwait(false);
        var captured = settings
            .Where(setting => detected.GetValueOrDefault(setting.Id)?.State is not null)
            .Select(setting => new SettingChoice(setting.Id, ChoiceFor(setting, detected[setting.Id].State!.Value)))
            .ToList();
        foreach (var setting in settings)
        {
            if (await LiveKeyedAsync(setting).ConfigureAwait(false) is { } live)
                captured.Add(new SettingChoice(setting.Id, live));
        }
        return captured;
    }

    /// <summary>
    /// A keyed choice is matched with the live one by its provider's rule, or by the picture it
    /// carries. A list choice, or a keyed one with no live value, counts like an unknown or unread
    /// setting as unknown.
    /// </summary>
    public async Task<IReadOnlyDictionary<string, SettingMatch>> CompareAsync(
        IReadOnlyList<SettingChoice> wanted, IReadOnlyList<CarriedFile> carried, CatalogScope scope)
    {
        var settings = wanted.Select(choice => Registry.GetById(choice.SettingId, scope)).OfType<Setting>()
            .DistinctBy(setting => setting.Id)
            .ToList();
        var detected = await detection.DetectAsync(settings).ConfigureAwait(false);

        var matches = new Dictionary<string, SettingMatch>();
        foreach (var choice in wanted)
        {
            if (choice.Value is ChoiceValue.Keyed saved && Registry.GetById(choice.SettingId, scope) is { } keyedSetting)
            {
                // The carried file is the one whose destination is the saved key, as SelectionSet finds the picture.
                var file = carried.LastOrDefault(f => f.SettingId == keyedSetting.Id
                    && string.Equals(f.Destination, saved.Key, StringComparison.OrdinalIgnoreCase));
                matches[choice.SettingId] = await LiveKeyedAsync(keyedSetting).ConfigureAwait(false) is not { } live
                    ? SettingMatch.UnknownState
                    : await KeyedChoiceMatch.IsSameAsync(options, files, keyedSetting, saved, live, file?.Base64).ConfigureAwait(false)
                        ? SettingMatch.SameValue : SettingMatch.DifferentValue;
                continue;
            }
            matches[choice.SettingId] =
                Registry.GetById(choice.SettingId, scope) is { } setting
                && detected.GetValueOrDefault(setting.Id)?.State is { } now
                && LabelOf(setting, choice.Value) is { } want
                    ? want == now ? SettingMatch.SameValue : SettingMatch.DifferentValue
                    : SettingMatch.UnknownState;
        }
        return matches;
    }

    /// <summary>
    /// The keyed choice this PC holds: the active plan for a power-plan setting. Null for any other,
    /// such as the wallpaper, a Special setting that profiles neither apply nor compare.
    /// </summary>
    private async Task<ChoiceValue.Keyed?> LiveKeyedAsync(Setting setting) =>
        setting.Options?.Source == OptionSource.PowerPlan
        && await power.GetActivePowerPlanAsync().ConfigureAwait(false) is { } plan
            ? new ChoiceValue.Keyed(plan.Name, plan.Guid) : null;

    private static ChoiceValue ChoiceFor(Setting setting, LocKey state)
    {
        if (!TwoState.Matches(setting.States, setting.Control))
            return new ChoiceValue.Option(setting.States.ToList().FindIndex(s => s.Label == state));
        var on = state == TwoState.OnLabel(setting.Control);
        return setting.Control == ControlKind.CheckBox ? new ChoiceValue.CheckBox(on) : new ChoiceValue.Toggle(on);
    }

    private static LocKey? LabelOf(Setting setting, ChoiceValue value) => value switch
    {
        ChoiceValue.Toggle toggle => TwoState.Label(ControlKind.Toggle, toggle.On),
        ChoiceValue.CheckBox box => TwoState.Label(ControlKind.CheckBox, box.Checked),
        ChoiceValue.Option option when option.Index >= 0 && option.Index < setting.States.Count => setting.States[option.Index].Label,
        _ => null,
    };
}
