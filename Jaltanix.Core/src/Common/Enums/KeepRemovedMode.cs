namespace Jaltanix.Core.Features.Common.Enums;

/// <summary>How Keep removed apps keeps removed apps away.</summary>
public enum KeepRemovedMode
{
    Off,
    OnlyDesktopIcons,
    /// <summary>The kept list lives in the registry and the sign-in task maintains it.</summary>
    Modern,
    /// <summary>Removal scripts run by scheduled tasks.</summary>
    Script
}
