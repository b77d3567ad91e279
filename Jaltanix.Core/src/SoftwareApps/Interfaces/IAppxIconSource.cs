/*
 * Declares a map of installed AppX packages and a lookup of a package's logo at a requested
 * Windows.Foundation Size.
 */
using Windows.Foundation;

namespace Jaltanix.Core.Features.SoftwareApps.Interfaces
{
    public interface IAppxIconSource
    {
        Task<IReadOnlyDictionary<string, string>> GetInstalledPackageMapAsync(CancellationToken ct = default);

        /// <summary>
        /// The returned stream is nullable.
        /// </summary>
        Task<Stream?> GetLogoStreamAsync(string packageFullName, Size size, CancellationToken ct = default);
    }
}
