namespace Jaltanix.Core.Features.Common.Catalog;

/// <summary>
/// The value a target holds in a state: exactly one value, any of several, or no value at all.
/// </summary>
public sealed class StateValue
{
    // Empty for Absent; the first value is the one written.
    private readonly object[] _accepted;

    private StateValue(object[] accepted) => _accepted = accepted;

    public static StateValue Of(object value) => new([value]);

    public static StateValue OneOf(object[] values) => new(values);

    public static StateValue Absent { get; } = new([]);

    /// <summary>What is written to reach this state; null means the value is deleted.</summary>
    public object? WritePayload => _accepted.FirstOrDefault();

    /// <summary>A malformed reading matches nothing, not even Absent.</summary>
    public bool Matches(TargetReading reading) =>
        _accepted.Length == 0
            ? !reading.Present && !reading.KindMismatch
            : reading.Present && _accepted.Contains(reading.Value);
}
