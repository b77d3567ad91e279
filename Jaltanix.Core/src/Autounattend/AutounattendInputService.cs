using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Localization;
using Jaltanix.Core.Features.Common.Selections;

namespace Jaltanix.Core.Features.Autounattend;

public static class AutounattendInputService
{
    public const string SettingId = "gaming-touch-keyboard-service";

    public static LocKey RequiredState => LocKey.ServiceOption.AutomaticRecommended;

    public static bool IsRequired(string settingId, JaltanixMode mode, BuilderTarget target) =>
        mode == JaltanixMode.Builder && target == BuilderTarget.Autounattend && settingId == SettingId;

    public static SelectionSet Enforce(SelectionSet set)
    {
        // A catalog without the service setting leaves the set as it is. If the catalog lacks the
        // required state, FindIndex gives -1 and that index is stored as the choice.
        if (SettingCatalog.Find(SettingId) is not { } setting)
            return set;
        var stateIndex = setting.States.ToList().FindIndex(state => state.Label == RequiredState);
        var required = new SettingChoice(SettingId, new ChoiceValue.Option(stateIndex));
        // Every alias of the id is dropped before the required choice is appended, so the set ends
        // with exactly one entry for it.
        return set with
        {
            Settings = [.. set.Settings.Where(c => SettingIdAliases.Normalize(c.SettingId) != SettingId).Append(required)],
        };
    }
}
