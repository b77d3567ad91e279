namespace Jaltanix.UI.Helpers;

/// <summary>What the nav lock does with a destination (NavLockPolicy.GateFor).</summary>
internal enum PageGate
{
    Open,
    Locked,
    /// <summary>Opens once the window has entered builder mode.</summary>
    EnterBuilder,
}
