namespace Jaltanix.Core.Features.Common.Catalog;

/// <summary>Something a setting reads and writes: a registry value, a task, a power setting.</summary>
public abstract record SettingTarget;

/// <summary>One typed write that applying a setting performs.</summary>
public abstract record ApplyOp;
