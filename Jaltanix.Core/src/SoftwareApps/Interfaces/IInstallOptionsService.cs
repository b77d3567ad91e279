using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.Core.Features.SoftwareApps.Interfaces
{
    /// <summary>
    /// Install options: the default block and the per-app overrides, merged at the point of use into
    /// <see cref="InstallOptions"/>.
    /// </summary>
    public interface IInstallOptionsService
    {
        /// <summary>
        /// The default install options.
        /// </summary>
        InstallOptions Defaults { get; }

        /// <summary>
        /// The raw per-app override for an app id, or null when none is stored.
        /// </summary>
        InstallOptions? ForApp(string appId);

        /// <summary>
        /// The options an app will actually apply: the per-app override, falling back to the defaults.
        /// </summary>
        InstallOptions EffectiveFor(string appId);

        /// <summary>Persist a new defaults block.</summary>
        Task SetDefaultsAsync(InstallOptions options);

        /// <summary>
        /// Persist a per-app override.
        /// </summary>
        Task SetForAppAsync(string appId, InstallOptions options);

        /// <summary>
        /// The session-scoped working store, or null outside a session.
        /// </summary>
        InstallOptionsStore? Current { get; }

        /// <summary>
        /// Open a session with the given working store.
        /// </summary>
        void BeginSession(InstallOptionsStore options);

        /// <summary>Close the session.</summary>
        void EndSession();
    }
}
