using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Jaltanix.UI.Features.Common.Interfaces;

namespace Jaltanix.UI.Features.Common.Services;

/// <summary>The main window's dispatcher queue behind <see cref="IDispatcherService"/>.</summary>
public sealed class DispatcherService(Window window) : IDispatcherService
{
    private readonly DispatcherQueue _queue = window.DispatcherQueue;

    public void Enqueue(Action action) => _queue.TryEnqueue(() => action());

    public void RunOnUIThread(Action action)
    {
        if (_queue.HasThreadAccess)
            action();
        else
            _queue.TryEnqueue(() => action());
    }
}
