using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.UI.Features.Autounattend.ViewModels;
using Jaltanix.UI.Features.Common.ViewModels;

namespace Jaltanix.UI.Features.Optimize.ViewModels;

/// <summary>How a catalog setting's card offers its states, and what a pick on it applies.</summary>
public static class SettingChoices
{
    /// <summary>
    /// The input template of a card: a text box for a text setting, an add button for a list, a
    /// drop-down of the options read from the system, a switch or box for a two-state setting, a
    /// drop-down of the states (valued by index) for any other; none for another setting without states.
    /// </summary>
    public static string? InputTemplateKey(Setting setting) =>
        setting.Control == ControlKind.Text ? "TextBoxInputTemplate"
        : AnswerFileRows.IsList(setting.Id) ? "ListAddButtonInputTemplate"
        : setting.Options is not null ? "ComboBoxInputTemplate"
        : setting.States.Count == 0 ? null
        : !TwoState.Matches(setting.States, setting.Control) ? "ComboBoxInputTemplate"
        : setting.Control == ControlKind.CheckBox ? "CheckBoxInputTemplate"
        : "ToggleSwitchInputTemplate";

    /// <summary>The action that puts the setting in the state its card now shows; null when the card names none.</summary>
    public static ApplyAction? ActionFor(Setting setting, bool isOn, object? selectedValue) =>
        TwoState.Matches(setting.States, setting.Control) ? new(setting.Id, TwoState.Label(setting.Control, isOn))
        : selectedValue is int index && index >= 0 && index < setting.States.Count ? new(setting.Id, setting.States[index].Label)
        : null;

    /// <summary>What a pick on the card records in the builder's selection (a typed text as a keyed choice); null when the card names none.</summary>
    public static ChoiceValue? ChoiceFor(Setting setting, bool isOn, object? selectedValue) =>
        setting.Control == ControlKind.Text ? selectedValue is string text ? new ChoiceValue.Keyed(text, text) : null
        : TwoState.Matches(setting.States, setting.Control)
            ? setting.Control == ControlKind.CheckBox ? new ChoiceValue.CheckBox(isOn) : new ChoiceValue.Toggle(isOn)
            : selectedValue is int index ? new ChoiceValue.Option(index) : null;

    /// <summary>A list setting's rows as its choice, each row's fields under their keys.</summary>
    public static ChoiceValue.List ListChoice(IEnumerable<ListRowViewModel> rows) =>
        new([.. rows.Select(row => new ChoiceValue.ListRow(row.Fields.ToDictionary(field => field.Key, field => field.Text)))]);

    /// <summary>
    /// A policy holds the setting: one of its registry values sits under a Policies key and was
    /// found holding a value none of the setting's states writes.
    /// </summary>
    public static bool IsPolicyManaged(Setting setting, CatalogDetectionResult found) =>
        found.Outcome is SettingDetectionOutcome.Custom or SettingDetectionOutcome.Malformed
        && setting.Targets.OfType<RegTarget>().Any(t => t.Paths.Any(p => p.Contains(@"\Policies\", StringComparison.OrdinalIgnoreCase)));
}
