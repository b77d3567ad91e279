/*
 * Lists reasons an install can fail; None is its only member.
 */
namespace Jaltanix.Core.Features.SoftwareApps.Enums;

public enum InstallFailureReason
{
    None,
}
