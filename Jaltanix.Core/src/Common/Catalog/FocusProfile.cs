using Jaltanix.Core.Features.Common.Selections;

namespace Jaltanix.Core.Features.Common.Catalog;

/// <summary>The built-in Focus profile: the settings it turns off to cut distractions.</summary>
public static class FocusProfile
{
    /// <summary>The settings Focus names; Everyday returns the same ones to Windows' defaults.</summary>
    public static IReadOnlySet<string> Ids { get; } = new HashSet<string>(StringComparer.Ordinal)
    {
        "app-suggestions",
    };

    /// <summary>The choices with each two-state setting Focus names turned off; others are kept.</summary>
    public static IReadOnlyList<SettingChoice> Overlay(IReadOnlyList<SettingChoice> choices) => choices
        .Select(choice => !Ids.Contains(choice.SettingId) ? choice : choice.Value switch
        {
            ChoiceValue.Toggle => choice with { Value = new ChoiceValue.Toggle(false) },
            ChoiceValue.CheckBox => choice with { Value = new ChoiceValue.CheckBox(false) },
            _ => choice,
        })
        .ToList();

    /// <summary>
    /// A power setting keeps what the machine has on battery. A choice holds one value for both
    /// power sources, so such a setting keeps the machine's value, and is left out (null) when the
    /// machine reported none; every other setting takes the given value.
    /// </summary>
    public static ChoiceValue? KeepMachineDc(string id, ChoiceValue value, ChoiceValue? current) =>
        SettingCatalog.Find(id)?.Targets.Any(target => target is PowerCfgTarget) == true ? current : value;
}
