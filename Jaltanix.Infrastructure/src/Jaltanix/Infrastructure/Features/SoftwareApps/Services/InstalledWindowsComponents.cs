/*
 * Holds the names of installed Windows capabilities and features as two sets, either of which may
 * be null.
 */
namespace Jaltanix.Infrastructure.Features.SoftwareApps.Services
{
    internal sealed record InstalledWindowsComponents(
        HashSet<string>? Capabilities,
        HashSet<string>? Features);
}
