namespace Jaltanix.UI.Features.Common.Interfaces;

/// <summary>Runs work on the UI thread, from any thread.</summary>
public interface IDispatcherService
{
    /// <summary>Queues the action to run later on the UI thread, even when called there.</summary>
    void Enqueue(Action action);

    /// <summary>Runs the action now when already on the UI thread, otherwise queues it there.</summary>
    void RunOnUIThread(Action action);
}
