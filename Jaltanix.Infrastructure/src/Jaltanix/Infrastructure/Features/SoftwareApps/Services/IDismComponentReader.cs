/*
 * Reads which Windows capabilities, when asked for, and which named optional features are
 * installed.
 */
namespace Jaltanix.Infrastructure.Features.SoftwareApps.Services;

internal interface IDismComponentReader
{
    Task<InstalledWindowsComponents> ReadInstalledAsync(bool capabilities, IReadOnlyCollection<string> featureNames,
        CancellationToken cancellationToken);
}
