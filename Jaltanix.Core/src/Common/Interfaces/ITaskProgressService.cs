using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>The one long-running task the window shows progress for.</summary>
public interface ITaskProgressService
{
    bool IsTaskRunning { get; }

    CancellationTokenSource StartTask(string taskName, bool isIndeterminate);

    IProgress<TaskProgressDetail> CreateDetailedProgress();

    void UpdateDetailedProgress(TaskProgressDetail detail);

    /// <summary>True once per skip the user asked for.</summary>
    bool ConsumeSkipNextRequest();

    void CompleteTask();

    void CancelTask();

    void FailTask();
}
