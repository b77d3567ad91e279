using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Localization;
using Jaltanix.Core.Features.Common.Selections;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>
/// The machine's settings as choices, read by detection: a two-state setting as its switch or box,
/// any other as the index of its detected state.
/// </summary>
internal sealed class SettingSnapshotSource(ICatalogDetectionService detection) : ISettingSnapshotSource
{
    // A view of the fixed catalog, so one serves the process.
    private static readonly CatalogSettingsRegistry Registry = new();

    public async Task<IReadOnlyList<SettingChoice>> CaptureAsync(CatalogScope scope)
    {
        var settings = Registry.GetAll(scope).Values.SelectMany(features => features)
            .Where(setting => setting.Control is not (ControlKind.Action or ControlKind.Special))
            .ToList();
        var detected = await detection.DetectAsync(settings).ConfigureAwait(false);
        return settings
            .Where(setting => detected.GetValueOrDefault(setting.Id)?.State is not null)
            .Select(setting => new SettingChoice(setting.Id, ChoiceFor(setting, detected[setting.Id].State!.Value)))
            .ToList();
    }

    /// <summary>
    /// A keyed or list choice is not read back here, so it, like an unknown or unread setting,
    /// counts as unknown.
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
            matches[choice.SettingId] =
                Registry.GetById(choice.SettingId, scope) is { } setting
                && detected.GetValueOrDefault(setting.Id)?.State is { } now
                && LabelOf(setting, choice.Value) is { } want
                    ? want == now ? SettingMatch.SameValue : SettingMatch.DifferentValue
                    : SettingMatch.UnknownState;
        }
        return matches;
    }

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
