/*
 * Declares fetching the sponsors document, reading a snapshot of it, caching logos, and listing
 * the logo sources for one sponsor.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Core.Features.Common.Interfaces
{
    /// <summary>
    /// The sponsors list.
    /// </summary>
    public interface ISponsorsService
    {
        Task<SponsorsDocument> GetSponsorsAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Unlike GetSponsorsAsync, takes no cancellation token.
        /// </summary>
        Task<SponsorsDocument> GetSnapshotAsync();

        /// <summary>
        /// Caches the sponsors' logos locally.
        /// </summary>
        Task CacheLogosAsync(CancellationToken cancellationToken = default);

        IReadOnlyList<string> GetLogoSources(SponsorEntry sponsor);

    }
}
