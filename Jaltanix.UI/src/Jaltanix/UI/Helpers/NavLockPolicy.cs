using Jaltanix.Core.Features.Common.Enums;

namespace Jaltanix.UI.Helpers;

/// <summary>Which destinations the nav lock holds closed, given where the window is.</summary>
internal static class NavLockPolicy
{
    /// <summary>
    /// Only Autounattend and WimUtil are gated. In Profile mode they open just for the CurrentPc
    /// target; in any other mode the gate is EnterBuilder.
    /// </summary>
    public static PageGate GateFor(string? tag, JaltanixMode mode, BuilderTarget target) =>
        tag is "Autounattend" or "WimUtil"
            ? mode == JaltanixMode.Profile
                // Any target other than this PC stays locked.
                ? target == BuilderTarget.CurrentPc ? PageGate.Open : PageGate.Locked
                : PageGate.EnterBuilder
            : PageGate.Open;
}
