using Microsoft.UI.Dispatching;
using Jaltanix.UI.Features.Common.Interfaces;

namespace Jaltanix.UI.Features.Common.Services;

/// <summary>
/// The UI thread's dispatcher queue behind <see cref="IDispatcherService"/>. Created on that thread,
/// while the window's own controls are built, so it does not wait for the window.
/// </summary>
public sealed class DispatcherService : IDispatcherService
{
    private readonly DispatcherQueue _queue = DispatcherQueue.GetForCurrentThread();

    public void Enqueue(Action action) => _queue.TryEnqueue(() => action());

    public void RunOnUIThread(Action action)
    {
        if (_queue.HasThreadAccess)
            action();
        else
            _queue.TryEnqueue(() => action());
    }
}
