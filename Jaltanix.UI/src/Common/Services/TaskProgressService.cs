using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.UI.Features.Common.Interfaces;

namespace Jaltanix.UI.Features.Common.Services;

/// <summary>
/// The one long-running task and what it last reported, for the window to show. Reports may come
/// from any thread; the shown state changes on the UI thread.
/// </summary>
public sealed partial class TaskProgressService(IDispatcherService dispatcher) : ObservableObject, ITaskProgressService
{
    private CancellationTokenSource? _cancellation;
    private int _skips;

    [ObservableProperty]
    private string? _taskName;

    [ObservableProperty]
    private string? _statusText;

    /// <summary>Percent done; null while the task cannot tell.</summary>
    [ObservableProperty]
    private double? _progress;

    public bool IsTaskRunning => _cancellation is not null;

    public CancellationTokenSource StartTask(string taskName, bool isIndeterminate)
    {
        _cancellation = new CancellationTokenSource();
        _skips = 0;
        dispatcher.RunOnUIThread(() =>
        {
            TaskName = taskName;
            StatusText = null;
            Progress = isIndeterminate ? null : 0;
            OnPropertyChanged(nameof(IsTaskRunning));
        });
        return _cancellation;
    }

    public IProgress<TaskProgressDetail> CreateDetailedProgress() => new Progress<TaskProgressDetail>(UpdateDetailedProgress);

    /// <summary>A report that leaves a part out keeps what was shown for it.</summary>
    public void UpdateDetailedProgress(TaskProgressDetail detail) => dispatcher.RunOnUIThread(() =>
    {
        StatusText = detail.StatusText ?? StatusText;
        Progress = detail.IsIndeterminate ? null : detail.Progress ?? Progress;
    });

    /// <summary>The progress strip's skip button: the task passes over its next item.</summary>
    [RelayCommand]
    private void SkipNext() => _skips++;

    public bool ConsumeSkipNextRequest()
    {
        if (_skips == 0)
            return false;
        _skips--;
        return true;
    }

    /// <summary>The progress strip's cancel button: the task stops at its next check and ends itself.</summary>
    [RelayCommand]
    private void Cancel() => _cancellation?.Cancel();

    public void CancelTask()
    {
        _cancellation?.Cancel();
        End();
    }

    public void CompleteTask() => End();

    public void FailTask() => End();

    private void End()
    {
        _cancellation = null;
        dispatcher.RunOnUIThread(() =>
        {
            TaskName = null;
            StatusText = null;
            OnPropertyChanged(nameof(IsTaskRunning));
        });
    }
}
