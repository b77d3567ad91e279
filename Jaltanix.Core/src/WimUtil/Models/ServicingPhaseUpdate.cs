namespace Jaltanix.Core.Features.WimUtil.Models
{
    /// <summary>
    /// One notification from a DISM deployment-image servicing operation: which
    /// phase it is in and its state.
    /// </summary>
    public sealed record ServicingPhaseUpdate(
        ServicingPhase Phase,
        ServicingPhaseState State);
}
