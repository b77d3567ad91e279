using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Infrastructure.Features.Common.Catalog;

/// <summary>
/// Names the first state whose values the setting's targets all hold, read the way
/// RegTargetReader reads them. Values that match no state leave the setting in its fallback state.
/// </summary>
internal sealed class StateDetector : IStateDetector
{
    /// <summary>The label's key of the state the setting counts as being in; null when none.</summary>
    public string Detect(Setting setting, IDetectionContext context) => Read(setting, context).State?.Value!;

    /// <summary>
    /// A setting with no states, or with a state value whose target is not a registry target,
    /// cannot be told. A value of the wrong kind makes the fallback malformed, any other miss custom.
    /// </summary>
    internal static CatalogDetectionResult Read(Setting setting, IDetectionContext context)
    {
        if (setting.States.Count == 0) return new(null, SettingDetectionOutcome.Undetermined);
        var readings = new Dictionary<string, TargetReading>();
        try
        {
            TargetReading ReadingOf(string key) => readings.TryGetValue(key, out var reading)
                ? reading : readings[key] = RegTargetReader.Read(RegTargetReader.Target(setting, key), context);

            if (setting.States.FirstOrDefault(s => s.Set.All(set => set.Value.Matches(ReadingOf(set.Key)))) is { } state)
                return new(state.Label, SettingDetectionOutcome.Matched);
        }
        catch (InvalidOperationException)
        {
            return new(null, SettingDetectionOutcome.Undetermined);
        }
        return new(setting.SeedState?.Label, readings.Values.Any(r => r.KindMismatch)
            ? SettingDetectionOutcome.Malformed : SettingDetectionOutcome.Custom);
    }
}
