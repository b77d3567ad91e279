/*
 * The three results of a removal: success, deferral to a scheduled task, or failure.
 */
namespace Jaltanix.Core.Features.SoftwareApps.Enums
{
    public enum RemovalOutcome
    {
        Success,
        DeferredToScheduledTask,
        Failed
    }
}
