using Jaltanix.Core.Features.Common.Localization;

namespace Jaltanix.Core.Features.Common.Catalog;

/// <summary>
/// What happens around a setting's action - confirmation, reboot, restart and
/// notifying Windows.
/// </summary>
public sealed record ApplyBehavior
{
    /// <summary>No guard, nothing widens - the ordinary setting.</summary>
    public static readonly ApplyBehavior None = new();

    public bool RequiresConfirmation { init; get; }

    public bool RequiresReboot { init; get; }

    /// <summary>
    /// Null by default, as in None. IsExplorer and IsRegional return false for null.
    /// </summary>
    public RestartTarget Restart { init; get; }

    public WindowsChange NotifyWindows { init; get; }
}
