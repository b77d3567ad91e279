/*
 * Checks that RegImportService applies .reg text to the registry fake: the take-ownership context
 * menu's Enabled payload creates keys and values, and its Disabled payload deletes them.
 */
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Localization;
using Jaltanix.Core.Features.Customize.Catalogs;
using Jaltanix.Infrastructure.Features.Common.Services;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class RegImportServiceTests
{
    private const string Command = @"HKEY_LOCAL_MACHINE\SOFTWARE\Classes\*\shell\TakeOwnership\command";

    /// <summary>
    /// Takes the .reg text from the catalog itself, from the single RegContentEffect of the state
    /// with the given label, so the test follows what the catalog holds.
    /// </summary>
    private static string Payload(LocKey state) => ContextMenuCustomizationsCatalog.All
        .Single(s => s.Id == "context-menu-take-ownership").States.Single(s => s.Label == state)
        .Effects.OfType<RegContentEffect>().Single().Content;

    [Fact]
    public async Task A_settings_reg_payload_is_imported_and_its_removal_deletes_the_keys()
    {
        var registry = new FakeRegistry();
        var import = new RegImportService(registry);

        await import.RunRegImportAsync(Payload(LocKey.Common.Enabled));
        // The empty name reads the key's default value.
        Assert.Equal("Take Ownership", registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Drive\shell\runas", ""));
        // \\ and \" inside a quoted value are unescaped once.
        Assert.Equal(@"powershell -windowstyle hidden -command ""Start-Process cmd -ArgumentList '/c takeown /f \""%1\"" && icacls \""%1\"" /grant *S-1-3-4:F /t /c /l & pause' -Verb runAs""",
            registry.GetValue(Command, ""));

        // The Disabled payload removes both the command key and its parent key.
        await import.RunRegImportAsync(Payload(LocKey.Common.Disabled));
        Assert.False(registry.KeyExists(Command));
        Assert.False(registry.KeyExists(@"HKEY_LOCAL_MACHINE\SOFTWARE\Classes\*\shell\TakeOwnership"));
    }
}
