/*
 * Checks SettingApplicationService applying context menu settings with the real state writer,
 * detector and detection context over a registry fake, plus a restart counter for Explorer. The
 * constructor seeds a build number, which decides whether a setting is offered. Applying a setting
 * writes registry values or imports .reg text, applies the settings it depends on first, and
 * restarts Explorer once in the cases shown.
 */
using Microsoft.Win32;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Localization;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Infrastructure.Features.Common.Catalog;
using Jaltanix.Infrastructure.Features.Common.Services;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class SettingApplicationServiceTests
{
    /// <summary>
    /// Where the classic menu setting writes its value for the current user.
    /// </summary>
    private const string Classic = @"HKEY_CURRENT_USER\Software\Classes\CLSID\{86ca1aa0-34aa-4e8b-a509-50c905bae2a2}\InprocServer32";
    private const string CurrentVersion = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion";
    private const string RepairMenu = @"HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Directory\Background\shell\RepairAndMaintenance";

    private readonly FakeRegistry _registry = new();
    private readonly CountingExplorer _explorer = new();
    private readonly SettingApplicationService _service;

    public SettingApplicationServiceTests()
    {
        // Default build for every test; the theory overwrites it.
        _registry.SetValue(CurrentVersion, "CurrentBuildNumber", "26100", RegistryValueKind.String);
        var log = new FakeLog();
        // Registry writes and .reg imports are all these settings make.
        var writer = new WindowsStateWriter(_registry, null!, null!, null!, null!, null!, null!, null!, log,
            new RegImportService(_registry));
        _service = new SettingApplicationService(writer, new StateDetector(), new RegistryDetectionContext(_registry, null!),
            _registry, _explorer, null!, log, null!);
    }

    /// <summary>
    /// ApplyAsync succeeds for both builds; only the writes and the restart depend on the build.
    /// </summary>
    [Theory]
    [InlineData("26100", true)]
    // The setting is offered on Windows 11 only, so a Windows 10 build gets no writes.
    [InlineData("19045", false)]
    public async Task Classic_context_menu_writes_its_value_and_restarts_Explorer_where_it_is_offered(string build, bool offered)
    {
        _registry.SetValue(CurrentVersion, "CurrentBuildNumber", build, RegistryValueKind.String);

        var result = await _service.ApplyAsync(new ApplyAction("context-menu-classic", LocKey.Common.Enabled));

        Assert.True(result.Success);
        Assert.Equal(offered, _registry.ValueExists(Classic, ""));
        Assert.Equal(offered ? 1 : 0, _explorer.Restarts);
    }

    [Fact]
    public async Task A_repair_menu_child_first_enables_the_classic_menu_and_its_parent()
    {
        var result = await _service.ApplyAsync(new ApplyAction("context-menu-sfc", LocKey.Common.Enabled));

        Assert.True(result.Success);
        // Dependencies come before the chosen setting: the classic menu, then the parent menu,
        // then the child.
        Assert.Equal(["context-menu-classic", "context-menu-repair-menu", "context-menu-sfc"], result.ChangedSettingIds);
        Assert.Equal("Repair and Maintenance", _registry.GetValue(RepairMenu, "MUIVerb"));
        Assert.Equal("SFC /SCANNOW", _registry.GetValue($@"{RepairMenu}\shell\02SFC", "MUIVerb"));
        // Three settings change, yet Explorer restarts only once.
        Assert.Equal(1, _explorer.Restarts);
    }

    /// <summary>
    /// Counts restarts and reports success; the broadcast members do nothing.
    /// </summary>
    private sealed class CountingExplorer : IExplorerRestartService
    {
        public int Restarts { get; private set; }

        public Task<OperationResult> RestartAsync()
        {
            Restarts++;
            return Task.FromResult(OperationResult.Succeeded());
        }

        public void BroadcastShellRefresh() { }

        public void BroadcastThemeRefresh() { }
    }
}
