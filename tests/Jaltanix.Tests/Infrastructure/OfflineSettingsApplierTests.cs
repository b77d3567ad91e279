/*
 * Checks that OfflineSettingsApplier writes a per-user setting into the mounted image's default
 * user hive. The hive loader loads the image's SOFTWARE, SYSTEM and DEFAULTUSER hives through the
 * native fake, which records each load and unload, and the registry fake is seeded with a build
 * number under the loaded SOFTWARE hive.
 */
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Infrastructure.Features.WimUtil.Services;
using Microsoft.Win32;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class OfflineSettingsApplierTests
{
    [Fact]
    public async Task The_classic_context_menu_lands_in_the_images_default_user_hive()
    {
        // The hives load under HKEY_LOCAL_MACHINE; the fake registry stands for what they hold.
        var registry = new FakeRegistry();
        registry.SetValue(@"HKEY_LOCAL_MACHINE\JaltanixOffline_SOFTWARE\Microsoft\Windows NT\CurrentVersion",
            "CurrentBuildNumber", "26100", RegistryValueKind.String);
        var native = new FakeHives();
        var applier = new OfflineSettingsApplier(new OfflineHiveLoader(native, new FakeLog()), native, registry,
            null!, null!, null!, null!, null!, null!, null!, new FakeLog());

        var outcome = await applier.ApplyAsync(@"D:\JaltanixMount",
            SelectionSet.Empty with { Settings = [new SettingChoice("context-menu-classic", new ChoiceValue.Toggle(true))] },
            null, CancellationToken.None);

        Assert.True(outcome.Succeeded);
        Assert.Equal(1, outcome.Applied);
        // The empty-named default value under InprocServer32 is expected under the DEFAULTUSER
        // hive, not HKEY_CURRENT_USER.
        Assert.Equal("", registry.GetValue(
            @"HKEY_LOCAL_MACHINE\JaltanixOffline_DEFAULTUSER\Software\Classes\CLSID\{86ca1aa0-34aa-4e8b-a509-50c905bae2a2}\InprocServer32", ""));
        // All three hives are loaded (+) before the write and unloaded (-) after it, in the same
        // order.
        Assert.Equal(["+SOFTWARE", "+SYSTEM", "+DEFAULTUSER", "-SOFTWARE", "-SYSTEM", "-DEFAULTUSER"], native.Calls);
    }

}
