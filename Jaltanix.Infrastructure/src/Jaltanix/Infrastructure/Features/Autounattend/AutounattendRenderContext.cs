using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Selections;

namespace Jaltanix.Infrastructure.Features.Autounattend;

/// <summary>The selection an answer file is written from, as the element writers read it.</summary>
internal sealed class AutounattendRenderContext(SelectionSet selections)
{
    /// <summary>The chosen option of a setting, or null for an unknown setting.</summary>
    public SettingState? StateOf(string settingId) => selections.StateOf(settingId);

    /// <summary>What was typed into a text setting; null when nothing was.</summary>
    public string? Text(string settingId) => Key(settingId);

    /// <summary>The key of a keyed choice (a picked disk, a typed text); null when none was made.</summary>
    public string? Key(string settingId) => (selections.Value(settingId) as ChoiceValue.Keyed)?.Key;
}
