using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.UI.Features.Common.Services;

/// <summary>The settings applied this session that take effect only after Windows restarts.</summary>
public sealed class PendingRestartService : IPendingRestartService
{
    private readonly HashSet<string> _pending = [];

    /// <summary>Raised after a setting was registered or the list cleared; the restart bar follows it.</summary>
    public event EventHandler? Changed;

    public bool IsPending => _pending.Count > 0;

    public IReadOnlyCollection<string> PendingSettingIds => [.. _pending];

    public void Register(string settingId)
    {
        if (_pending.Add(settingId))
            Changed?.Invoke(this, EventArgs.Empty);
    }

    public void Clear()
    {
        if (_pending.Count == 0)
            return;
        _pending.Clear();
        Changed?.Invoke(this, EventArgs.Empty);
    }
}
