using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.Core.Features.Common.Selections;

/// <summary>
/// One file carried with a selection: the setting it belongs to, its
/// destination and its content as Base64.
/// </summary>
public sealed record CarriedFile(string SettingId, string Destination, string Base64);

/// <summary>
/// Everything one optimize run receives from the UI: the setting choices, the
/// checked Windows applications, the checked external applications, and any
/// files carried with the selection.
/// </summary>
public sealed record SelectionSet(
    IReadOnlyList<SettingChoice> Settings,
    IReadOnlyList<AppChoice> WindowsApps,
    IReadOnlyList<AppChoice> ExternalApps)
{
    public static readonly SelectionSet Empty = new(
        Array.Empty<SettingChoice>(), Array.Empty<AppChoice>(), Array.Empty<AppChoice>());

    /// <summary>
    /// The files carried with the selection. Empty when none is carried.
    /// </summary>
    public IReadOnlyList<CarriedFile> Files { get; init; } = Array.Empty<CarriedFile>();

    /// <summary>The install options for the run, when set.</summary>
    public InstallOptionsStore? InstallOptions { get; init; }

    /// <summary>
    /// The same set without any carried file other than the one the picture
    /// setting's value references. The referenced file is matched by its
    /// destination, ignoring case.
    /// </summary>
    public SelectionSet WithOnlySelectedPicture()
    {
        var picture = Value("theme-wallpaper-picture");
        // When several carried files match, the last one wins. A missing or non-keyed picture
        // value keeps no file.
        var selected = picture is ChoiceValue.Keyed keyed
            ? Files.LastOrDefault(file => file.SettingId == "theme-wallpaper-picture"
                && string.Equals(file.Destination, keyed.Key, StringComparison.OrdinalIgnoreCase)) : null;
        // Returns this same instance when nothing would be dropped: no files and none selected, or
        // exactly one file, which is then the selected one.
        if (Files.Count == (selected is null ? 0 : 1))
            return this;
        return this with { Files = selected is null ? Array.Empty<CarriedFile>() : [selected] };
    }

    /// <summary>The value chosen for a feature, or null when that feature is not part of the run.</summary>
    public ChoiceValue? Value(string settingId)
    {
        // Callers may arrive with an alias or another spelling of the id;
        // normalizing settles every spelling to the one stable ID.
        var id = SettingIdAliases.Normalize(settingId);
        // Stored ids are normalized too, so a choice saved under an alias still matches. With
        // duplicates, the first choice wins.
        return Settings.FirstOrDefault(choice => SettingIdAliases.Normalize(choice.SettingId) == id)?.Value;
    }

    /// <summary>
    /// The selected option's <see cref="SettingState"/> (slider index for
    /// multi-state pickers, on/off label for two-state toggles/checkboxes).
    /// Null when the setting is unknown.
    /// </summary>
    public SettingState? StateOf(string settingId)
    {
        // Unknown ids answer unknown instead of throwing.
        var setting = SettingCatalog.Find(settingId);
        // A known setting with no choice in this run still gets its seed state rather than null,
        // as does an out-of-range option index.
        return setting is null ? null : ChosenState(setting, Value(settingId));
    }

    /// <summary>
    /// The <see cref="SettingState"/> a choice corresponds to on one control:
    /// the two-state control whose written value it is or, for a multi-state
    /// picker, the option at the chosen index. Falls back to the setting's seed
    /// state when the choice resolves to none.
    /// </summary>
    public static SettingState? ChosenState(Setting setting, ChoiceValue? value) => value switch
    {
        ChoiceValue.Toggle toggle => setting.States.FirstOrDefault(s =>
            s.Label == TwoState.Label(ControlKind.Toggle, toggle.On)),
        ChoiceValue.CheckBox box => setting.States.FirstOrDefault(s =>
            s.Label == TwoState.Label(ControlKind.CheckBox, box.Checked)),
        ChoiceValue.Option option =>
            option.Index >= 0 && option.Index < setting.States.Count ? setting.States[option.Index] : null,
        _ => null,
    } ?? setting.SeedState;
}
