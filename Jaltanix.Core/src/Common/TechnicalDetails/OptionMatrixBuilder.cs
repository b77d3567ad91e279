using System.Globalization;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Localization;

namespace Jaltanix.Core.Features.Common.TechnicalDetails;

/// <summary>
/// Builds a setting's option matrix from its catalog entry: one column per state, one row per
/// registry value (at each of its places) that the states write.
/// </summary>
public static class OptionMatrixBuilder
{
    public static OptionMatrix For(Setting setting, ILocalizationService localization)
    {
        string Text(LocKey key) => localization.GetString(key.Value);

        return new OptionMatrix
        {
            Columns = [.. setting.States.Select(state => Text(state.Label))],
            Rows =
            [
                .. from target in setting.Targets.OfType<RegTarget>()
                   where setting.States.Any(state => state.Set.ContainsKey(target.Key))
                   from path in target.Paths
                   select new OptionMatrixRow(
                       $"{path}\\{target.ValueName switch { null => Text(LocKey.TechnicalDetails.KeyItself), "" => Text(LocKey.TechnicalDetails.DefaultValueName), var name => name }}",
                       [.. setting.States.Select(state => Cell(state, target, Text))],
                       path),
            ],
        };
    }

    private static string Cell(SettingState state, RegTarget target, Func<LocKey, string> text) =>
        !state.Set.TryGetValue(target.Key, out var value) ? text(LocKey.TechnicalDetails.NotWritten)
        : value.WritePayload is null ? text(target.ValueName is null ? LocKey.TechnicalDetails.DeletesKey : LocKey.TechnicalDetails.DeletesValue)
        // An empty string is still written; show it as one rather than as a blank cell.
        : Convert.ToString(value.WritePayload, CultureInfo.InvariantCulture) is { Length: > 0 } shown ? shown : "\"\"";
}
