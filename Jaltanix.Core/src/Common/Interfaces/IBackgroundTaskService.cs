using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>Keep removed apps, the removal tasks and the sign-in task.</summary>
public interface IBackgroundTaskService
{
    KeepRemovedMode GetMode();

    Task<OperationResult> SetModeAsync(KeepRemovedMode mode);

    /// <summary>Keeps these apps removed from now on (the Windows apps the user removed).</summary>
    Task<OperationResult> AddKeptAppsAsync(IEnumerable<string> appIds);

    IReadOnlyList<KeptApp> GetKeptApps();

    KeepRemovedStatus GetStatus();

    void RemoveKeptApp(string appId);

    Task<bool> IsKeepRemovedOnAsync();

    Task<OperationResult> SetKeepRemovedOnAsync(bool on);

    Task<IReadOnlyList<RemovalTaskState>> GetRemovalTasksAsync();

    Task<OperationResult> RepairRemovalTaskAsync(string name);

    Task<OperationResult> RemoveRemovalTaskAsync(string name);

    Task<bool> IsTaskSafetyOkAsync();

    Task<OperationResult> RepairTaskSafetyAsync();

    Task<KeepRemovedStatus> MaintainAsync(CancellationToken ct = default);

    Task<SignInOptions> GetSignInOptionsAsync();

    Task<OperationResult> SetSignInOptionAsync(string flag, bool on);

    Task InitializeAsync();

    Task<OperationResult> SetBackgroundTaskEnabledAsync(string name, bool enabled);

    /// <summary>Raised when a maintenance pass has written its status.</summary>
    event EventHandler? Maintained;

    /// <summary>The Edge link repair task; null when Jaltanix manages no redirect.</summary>
    Task<RemovalTaskState?> GetEdgeRedirectAsync();

    /// <summary>Jaltanix's other tasks: not the sign-in, removal or repair ones.</summary>
    Task<IReadOnlyList<JaltanixTaskInfo>> GetOtherTasksAsync();

    SignInRefusal GetSignInRefusal();
}
