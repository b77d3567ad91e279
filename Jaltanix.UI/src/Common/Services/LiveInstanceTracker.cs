namespace Jaltanix.UI.Features.Common.Services;

/// <summary>
/// Weak references to objects that should die once left behind, such as pages navigated away
/// from, so a diagnostics line can show which of them are still alive.
/// </summary>
internal sealed class LiveInstanceTracker
{
    public static LiveInstanceTracker Shared { get; } = new();

    private readonly List<WeakReference<object>> _instances = [];

    /// <summary>A page cached and shown again is registered on each visit; it is tracked once.</summary>
    public void RegisterOnce(object instance)
    {
        lock (_instances)
        {
            if (!_instances.Any(w => w.TryGetTarget(out var target) && ReferenceEquals(target, instance)))
                _instances.Add(new(instance));
        }
    }

    /// <summary>Live instances by type name, most first, e.g. "SettingsPage=2 AppsPage=1"; "none" when all are gone.</summary>
    public string Describe()
    {
        lock (_instances)
        {
            _instances.RemoveAll(w => !w.TryGetTarget(out _));
            var live = _instances
                .Select(w => w.TryGetTarget(out var target) ? target.GetType().Name : null)
                .OfType<string>()
                .GroupBy(name => name)
                .OrderByDescending(g => g.Count()).ThenBy(g => g.Key, StringComparer.Ordinal)
                .Select(g => $"{g.Key}={g.Count()}");
            return string.Join(' ', live.DefaultIfEmpty("none"));
        }
    }
}
