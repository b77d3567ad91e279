using System.Runtime.CompilerServices;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Core.Features.Common.Extensions;

public static class TaskExtensions
{
    /// <summary>
    /// Lets a task run on unawaited: a failure is logged with the caller's name instead of going
    /// unobserved; a cancelled task is left quiet.
    /// </summary>
    public static void FireAndForget(this Task task, ILogService logService, [CallerMemberName] string caller = "") =>
        task.ContinueWith(
            failed => logService.LogError($"{caller} failed", failed.Exception!.InnerException ?? failed.Exception),
            CancellationToken.None,
            TaskContinuationOptions.OnlyOnFaulted | TaskContinuationOptions.ExecuteSynchronously,
            TaskScheduler.Default);
}
