using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.Core.Features.SoftwareApps.Interfaces
{
    /// <summary>
    /// Resolves app icons for item definitions and serves cached icon paths.
    /// </summary>
    public interface IAppIconResolver
    {
        Task ResolveBatchAsync(IEnumerable<ItemDefinition> definitions, bool applyThemeAdaptation = true, CancellationToken ct = default);

        /// <summary>
        /// Null means no cached path exists for this app and theme variant.
        /// </summary>
        string? CachedIconPath(string appId, bool lightTheme);
    }
}
