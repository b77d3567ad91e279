using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>The Task Scheduler folder \Jaltanix\.</summary>
public interface IScheduledTaskService
{
    Task<IReadOnlyList<JaltanixTaskInfo>> GetJaltanixTasksAsync();

    Task<bool> IsTaskRegisteredAsync(string taskName);

    /// <summary>Whether the task exists and runs at the sign-in of the user with this SID.</summary>
    Task<bool> IsSignInTaskRegisteredForAsync(string taskName, string userSid);

    Task<OperationResult> RegisterSignInTaskAsync(string taskName, string executablePath, string arguments);

    Task<OperationResult> RegisterScheduledTaskAsync(RemovalScript script);

    Task<OperationResult> UnregisterScheduledTaskAsync(string taskName);
}
