/*
 * Checks that power plan values reach an offline image's registry and that writes outside the
 * loaded hives are refused. SystemHive maps live SYSTEM paths onto the mounted image's
 * ControlSet001 and maps nothing else. OfflineRegistry uses that map to translate or refuse each
 * write, and OfflineStateWriter finds the target plan through it and sends power values to the
 * native hive fake, whose Calls list records them.
 */
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.WimUtil.Interfaces;
using Jaltanix.Infrastructure.Features.WimUtil.Services;
using Microsoft.Win32;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class OfflinePowerSchemesTests
{
    /// <summary>
    /// The live prefix SystemHive rewrites; ImageSystem below is what replaces it.
    /// </summary>
    private const string LiveSystem = @"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\";
    private const string ImageSystem = @"HKEY_LOCAL_MACHINE\Offline_SYSTEM\ControlSet001\";
    private const string Schemes = @"Control\Power\User\PowerSchemes";
    /// <summary>
    /// Balanced is stored as the image's ActivePowerScheme, so the first write must land under this
    /// plan.
    /// </summary>
    private static readonly Guid Balanced = new("381b4222-f694-41f0-9685-ff5bb260df2e");
    private static readonly Guid Subgroup = new("4f971e89-eebd-4455-a8de-9e59040e7347");
    private static readonly Guid Setting = new("5ca83367-6e45-459f-a27b-476b1d01c936");

    /// <summary>Only the image's SYSTEM hive is loaded.</summary>
    private sealed class SystemHive : IOfflineHives
    {
        /// <summary>
        /// The prefix is swapped and the rest kept, e.g. ...CurrentControlSet\Control\X becomes
        /// ...Offline_SYSTEM\ControlSet001\Control\X. Any other path gives null, meaning no loaded
        /// hive holds it.
        /// </summary>
        public string? Map(string path) => path.StartsWith(LiveSystem, StringComparison.OrdinalIgnoreCase)
            ? ImageSystem + path[LiveSystem.Length..]
            : null;

        public ValueTask DisposeAsync() => default;
    }

    [Fact]
    public void Power_values_go_into_the_images_active_stock_plan()
    {
        var registry = new FakeRegistry();
        // The active scheme is read through the image path, not the live one.
        registry.SetValue(ImageSystem + Schemes, "ActivePowerScheme", Balanced.ToString(), RegistryValueKind.String);
        var native = new FakeHives();
        var offline = new OfflineRegistry(registry, new SystemHive(), native, new FakeLog());
        // Power writes reach only the registry and the log.
        var state = new OfflineStateWriter(offline, null!, null!, null!, null!, null!, null!, new FakeLog());

        // PowerContext.Always writes the value 5 to both the AC and the DC index.
        Assert.True(state.WritePowerCfgValue(new PowerCfgTarget(Subgroup, Setting), PowerContext.Always, 5));

        // Written past the key's permissions, below HKEY_LOCAL_MACHINE, for mains and battery.
        var key = $@"Offline_SYSTEM\ControlSet001\{Schemes}\{Balanced}\{Subgroup}\{Setting}";
        Assert.Equal([$@"{key}\ACSettingIndex=5", $@"{key}\DCSettingIndex=5"], native.Calls);

        // A picked plan the image does not define is left alone, without failing the op.
        state.PickedPowerPlan = Guid.NewGuid();
        // The random plan is not in the image, so no native call is added and the count stays at
        // 2, yet the write reports success.
        Assert.True(state.WritePowerCfgValue(new PowerCfgTarget(Subgroup, Setting), PowerContext.Ac, 1));
        Assert.Equal(2, native.Calls.Count);
    }

    [Fact]
    public void A_write_outside_the_loaded_hives_is_refused_and_counted()
    {
        var offline = new OfflineRegistry(new FakeRegistry(), new SystemHive(), new FakeHives(), new FakeLog());

        // HKCU maps to no loaded hive, so this write returns false. The HKLM form succeeds even
        // though SystemHive only matches the full HKEY_LOCAL_MACHINE spelling, so the short root
        // is accepted.
        Assert.False(offline.SetValue(@"HKCU\Software\X", "V", 1, RegistryValueKind.DWord));
        Assert.True(offline.SetValue(@"HKLM\SYSTEM\CurrentControlSet\Services\X", "Start", 4, RegistryValueKind.DWord));

        // Only the refused write is counted.
        Assert.Equal(1, offline.Refusals);
    }
}
