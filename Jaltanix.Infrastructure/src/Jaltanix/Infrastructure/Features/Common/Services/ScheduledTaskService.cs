using System.Security.Principal;
using Microsoft.Win32.TaskScheduler;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Models;
using Task = System.Threading.Tasks.Task;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>
/// Jaltanix's own tasks, in the Task Scheduler folder \Jaltanix\. Failures come back as results.
/// </summary>
internal sealed class ScheduledTaskService(IInteractiveUserService interactiveUser) : IScheduledTaskService
{
    private const string FolderPath = @"\Jaltanix";

    public Task<IReadOnlyList<JaltanixTaskInfo>> GetJaltanixTasksAsync() => Task.Run<IReadOnlyList<JaltanixTaskInfo>>(() =>
    {
        var folder = TaskService.Instance.GetFolder(FolderPath);
        if (folder is null) return [];
        return folder.Tasks.Select(task =>
        {
            using (task)
            {
                var action = task.Definition.Actions.OfType<ExecAction>().FirstOrDefault();
                // A task that never ran has no run time and no result.
                var ran = task.LastRunTime != DateTime.MinValue;
                return new JaltanixTaskInfo(task.Name, action?.Path ?? "", action?.Arguments ?? "",
                    task.Definition.Principal.UserId ?? "", task.Enabled,
                    ran ? task.LastRunTime : null, ran ? task.LastTaskResult : null);
            }
        }).ToList();
    });

    public Task<bool> IsTaskRegisteredAsync(string taskName) => Task.Run(() =>
    {
        using var task = TaskService.Instance.GetTask($@"{FolderPath}\{taskName}");
        return task is not null;
    });

    /// <summary>The trigger's user may be stored as a name or as a SID, so both sides are compared as SIDs.</summary>
    public Task<bool> IsSignInTaskRegisteredForAsync(string taskName, string userSid) => Task.Run(() =>
    {
        using var task = TaskService.Instance.GetTask($@"{FolderPath}\{taskName}");
        return task is not null && task.Definition.Triggers.OfType<LogonTrigger>()
            .Any(trigger => SidOf(trigger.UserId) is { } sid && sid.Equals(userSid, StringComparison.OrdinalIgnoreCase));
    });

    /// <summary>Starts Jaltanix at the interactive user's sign-in, as that user and elevated.</summary>
    public Task<OperationResult> RegisterSignInTaskAsync(string taskName, string executablePath, string arguments) =>
        Register(taskName, executablePath, arguments, interactiveUser.InteractiveUserSid, TaskLogonType.InteractiveToken,
            interactiveUser.InteractiveUserSid);

    /// <summary>
    /// Runs the script as SYSTEM at every sign-in. The script is read at run time, so the file can
    /// be replaced without registering the task again.
    /// </summary>
    public Task<OperationResult> RegisterScheduledTaskAsync(RemovalScript script) =>
        Register(script.TargetScheduledTaskName, "powershell.exe",
            $"-ExecutionPolicy Bypass -NoProfile -Command \"iex([IO.File]::ReadAllText('{script.ActualScriptPath.Replace("'", "''")}'))\"",
            "SYSTEM", TaskLogonType.ServiceAccount, signInOf: null);

    public Task<OperationResult> UnregisterScheduledTaskAsync(string taskName) => Task.Run(() =>
    {
        try
        {
            TaskService.Instance.GetFolder(FolderPath)?.DeleteTask(taskName, exceptionOnNotExists: false);
            return OperationResult.Succeeded();
        }
        catch (Exception ex) when (ex is UnauthorizedAccessException or System.Runtime.InteropServices.COMException)
        {
            return OperationResult.Failed($"Could not delete the task {taskName}: {ex.Message}", ex);
        }
    });

    /// <summary>One action, started at the sign-in of signInOf (null: anyone), elevated, on battery too.</summary>
    private static Task<OperationResult> Register(string name, string path, string arguments, string runAs,
        TaskLogonType logonType, string? signInOf) => Task.Run(() =>
    {
        try
        {
            var service = TaskService.Instance;
            using var definition = service.NewTask();
            definition.Triggers.Add(new LogonTrigger { UserId = signInOf });
            definition.Actions.Add(new ExecAction(path, arguments));
            definition.Principal.RunLevel = TaskRunLevel.Highest;
            definition.Settings.DisallowStartIfOnBatteries = false;
            definition.Settings.StopIfGoingOnBatteries = false;
            definition.Settings.ExecutionTimeLimit = TimeSpan.Zero;
            var folder = service.GetFolder(FolderPath) ?? service.RootFolder.CreateFolder("Jaltanix", null, false);
            using var task = folder.RegisterTaskDefinition(name, definition, TaskCreation.CreateOrUpdate, runAs, null, logonType);
            return OperationResult.Succeeded();
        }
        catch (Exception ex) when (ex is UnauthorizedAccessException or ArgumentException or System.Runtime.InteropServices.COMException)
        {
            return OperationResult.Failed($"Could not register the task {name}: {ex.Message}", ex);
        }
    });

    private static string? SidOf(string? account)
    {
        if (string.IsNullOrEmpty(account)) return null;
        if (account.StartsWith("S-1-", StringComparison.OrdinalIgnoreCase)) return account;
        try
        {
            return new NTAccount(account).Translate(typeof(SecurityIdentifier)).Value;
        }
        catch (IdentityNotMappedException)
        {
            return null;
        }
    }
}
