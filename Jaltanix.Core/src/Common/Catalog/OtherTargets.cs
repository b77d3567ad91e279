namespace Jaltanix.Core.Features.Common.Catalog;

/// <summary>A scheduled task, enabled or disabled, by its full path.</summary>
public sealed record TaskTarget(string TaskPath) : SettingTarget;

/// <summary>A power setting of the active power plan: its subgroup and its own GUID.</summary>
public sealed record PowerCfgTarget(Guid Subgroup, Guid Setting) : SettingTarget;

/// <summary>The desktop slideshow's source folder.</summary>
public sealed record DesktopSlideshowTarget : SettingTarget;
