using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Infrastructure.Features.Common.Services;
using Jaltanix.UI.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Models;
using Jaltanix.UI.Features.Common.Services;
using Jaltanix.UI.Features.SoftwareApps.Services;

namespace Jaltanix.Tests.UI;

/// <summary>
/// The profile service over an in-memory machine: files, preferences, the detected states, and an
/// apply that records what it was given and puts the machine in those states.
/// </summary>
internal sealed class ProfileWorld
{
    internal readonly MemoryFiles Files = new('/');
    internal readonly MemoryPreferences Preferences = new();
    internal readonly FakeDetection Machine = new();
    internal readonly FakePowerPlans Power = new();
    internal readonly RecordingApply Execution;
    internal readonly FakeBackups Backups = new();
    internal readonly FakeLog Log = new();
    internal readonly EchoLocalization Localization = new();
    internal readonly CatalogSettingsRegistry Registry = new();
    internal readonly NotingTrayIcon Icon = new();
    internal readonly ProfileService Profiles;

    internal ProfileWorld()
    {
        Execution = new RecordingApply(Machine);
        Profiles = new ProfileService(Log, Localization, Preferences, Files, new HomeUser(), Registry,
            Snapshot, new FileStore(Files), new MachineScope(), new ConfigFileWriter(Files),
            ConfigLoad, Execution, Backups);
    }

    internal ConfigLoadService ConfigLoad => new(Files, new ConfigMigrationService(), Registry, Log);

    internal SettingSnapshotSource Snapshot => new(Machine, new OptionProviderRegistry(), new FileStore(Files), Power);

    /// <summary>The tray over this world, as the app joins it; what a test leaves out, its job does not reach.</summary>
    internal TrayController Tray(IApplicationCloseService? close = null, AppUpdateMonitor? updates = null) =>
        new(Icon, Preferences, Localization, close!, updates!, Profiles, null!, null!, Log, null!, null!, null!);

    /// <summary>Puts a switch of the context menu catalog on or off.</summary>
    internal void Set(string settingId, bool on) => Machine.States[settingId] = TwoState.Label(ControlKind.Toggle, on);
}

internal sealed class FakeBackups : IConfigurationService
{
    internal int Taken;
    public Task CreateUserBackupConfigAsync()
    {
        Taken++;
        return Task.CompletedTask;
    }
}

internal sealed class MachineScope(CatalogScope current = CatalogScope.CurrentMachine) : ICatalogScopeProvider
{
    public CatalogScope Current => current;
}

internal sealed class NotingTrayIcon : ISystemTrayIcon
{
    internal readonly List<string> Notifications = [];
    public event EventHandler? Invoked { add { } remove { } }
    public event EventHandler? NotificationClicked { add { } remove { } }
    public event EventHandler<int>? MenuItemInvoked { add { } remove { } }
    public void Attach(nint hwnd) { }
    public void Show(string tooltip) { }
    public void Hide() { }
    public void ShowNotification(string title, string message) => Notifications.Add(message);
    public void SetBadge(TrayBadge badge, string tooltip) { }
    public void SetMenu(IReadOnlyList<TrayMenuItem> items) { }
    public void SetMenuTheme(TrayMenuTheme theme) { }
    public void Dispose() { }
}
