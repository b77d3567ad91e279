using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.Infrastructure.Features.SoftwareApps.Services;

/// <summary>
/// The install options kept in the user's preferences; while a session is open (an install the
/// answer file started), its own store stands in for them and changes stay in it.
/// </summary>
internal sealed class InstallOptionsService(IUserPreferencesService preferences) : IInstallOptionsService
{
    private const string PreferenceKey = "InstallOptions";

    public InstallOptionsStore? Current { get; private set; }

    private InstallOptionsStore Store => Current ?? preferences.GetPreference(PreferenceKey, new InstallOptionsStore());

    public InstallOptions Defaults => Store.Defaults;

    public InstallOptions? ForApp(string appId) => Store.Apps.GetValueOrDefault(appId);

    public InstallOptions EffectiveFor(string appId) => ForApp(appId) ?? Defaults;

    public Task SetDefaultsAsync(InstallOptions options) => SaveAsync(Store with { Defaults = options });

    public Task SetForAppAsync(string appId, InstallOptions options) =>
        SaveAsync(Store with { Apps = new(Store.Apps, StringComparer.Ordinal) { [appId] = options } });

    public void BeginSession(InstallOptionsStore options) => Current = options;

    public void EndSession() => Current = null;

    private Task SaveAsync(InstallOptionsStore store)
    {
        if (Current is null)
            return preferences.SetPreferenceAsync(PreferenceKey, store);
        Current = store;
        return Task.CompletedTask;
    }
}
