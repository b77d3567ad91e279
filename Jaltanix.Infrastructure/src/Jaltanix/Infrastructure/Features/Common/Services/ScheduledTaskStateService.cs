/*
 * Reads and sets the enabled flag of Task Scheduler tasks, each addressed by its full path through
 * the shared TaskService instance. SetTaskEnabled turns a missing task or an access or COM failure
 * into a failed result. GetTasksEnabled maps each distinct path to true, false or null.
 */
using Microsoft.Win32.TaskScheduler;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>Whether any task, by its full path, is enabled; and turning it on or off.</summary>
internal sealed class ScheduledTaskStateService : IScheduledTaskStateService
{
    public OperationResult SetTaskEnabled(string taskPath, bool enabled)
    {
        try
        {
            using var task = TaskService.Instance.GetTask(taskPath);
            // A path with no task gives null here, and that is reported as a failure rather than
            // thrown.
            if (task is null) return OperationResult.Failed($"The task {taskPath} does not exist");
            task.Enabled = enabled;
            return OperationResult.Succeeded();
        }
        catch (Exception ex) when (ex is UnauthorizedAccessException or System.Runtime.InteropServices.COMException)
        {
            return OperationResult.Failed(ex.Message, ex);
        }
    }

    /// <summary>A task that is missing or cannot be read is unknown (null).</summary>
    public IReadOnlyDictionary<string, bool?> GetTasksEnabled(IReadOnlyCollection<string> taskPaths) =>
        taskPaths.Distinct().ToDictionary(path => path, path =>
        {
            try
            {
                using var task = TaskService.Instance.GetTask(path);
                // Distinct has already removed repeated paths, because ToDictionary throws on a
                // duplicate key; a missing task gives null through the null-conditional, the same
                // as an unreadable one.
                return task?.Enabled;
            }
            catch (Exception ex) when (ex is UnauthorizedAccessException or System.Runtime.InteropServices.COMException)
            {
                return (bool?)null;
            }
        });
}
