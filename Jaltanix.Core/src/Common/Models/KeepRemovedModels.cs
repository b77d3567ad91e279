using Jaltanix.Core.Features.Common.Enums;

namespace Jaltanix.Core.Features.Common.Models;

/// <summary>An app on the kept list: when it was kept, and how often it came back.</summary>
public sealed record KeptApp(string Id, string Name, DateTime? KeptOn, int ReturnCount, string Category);

/// <summary>What the last maintenance run found.</summary>
public sealed record KeepRemovedStatus(
    DateTime? LastCheck, string LastResult, IReadOnlyList<string> RemovedAgain, DateTime? LastRemovedAgain);

/// <summary>A removal task as Task Scheduler and the disk show it. Enabled is null without a task.</summary>
public sealed record RemovalTaskState(
    string Name, bool? Enabled, bool ScriptExists, string ScriptPath,
    DateTime? LastRun, int? LastResult, IReadOnlyList<string> Items)
{
    public RemovalTaskHealth Health =>
        !ScriptExists ? RemovalTaskHealth.Repairable
        : Enabled is null ? RemovalTaskHealth.Unregistered
        : RemovalTaskHealth.Registered;
}

/// <summary>Why no sign-in task can be registered for this copy: none, a portable copy, or a folder others can change.</summary>
public enum SignInRefusal
{
    None,
    Portable,
    UnsafeFolder,
}

/// <summary>What the sign-in task does.</summary>
public sealed record SignInOptions(bool StartInTray, bool Reapply, bool Maintain)
{
    public static SignInOptions None { get; } = new(false, false, false);
}
