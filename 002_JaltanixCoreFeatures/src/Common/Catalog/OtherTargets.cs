namespace Jaltanix.Core.Features.Common.Catalog;

/// <summary>A scheduled task, enabled or disabled.</summary>
public sealed record TaskTarget : SettingTarget;

/// <summary>A power setting of the active power plan.</summary>
public sealed record PowerCfgTarget : SettingTarget;

/// <summary>The desktop slideshow's source folder.</summary>
public sealed record DesktopSlideshowTarget : SettingTarget;
