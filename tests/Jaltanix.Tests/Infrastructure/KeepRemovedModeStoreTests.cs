/*
 * Checks how KeepRemovedModeStore.Read picks a mode: a valid mode stored in the registry wins, and
 * without one a removal script on disk gives OnlyDesktopIcons while an empty disk gives Off.
 */
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Infrastructure.Features.Common.Utilities;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class KeepRemovedModeStoreTests
{
    [Fact]
    public void A_stored_mode_wins_and_otherwise_removal_scripts_on_disk_decide()
    {
        var registry = new FakeRegistry();
        var script = new MemoryFiles().With(@"C:\ProgramData\Jaltanix\Scripts\BloatRemoval.ps1");
        Assert.Equal(KeepRemovedMode.Off, KeepRemovedModeStore.Read(registry, new MemoryFiles()));
        Assert.Equal(KeepRemovedMode.OnlyDesktopIcons, KeepRemovedModeStore.Read(registry, script));

        // With Modern stored, the script on disk no longer decides the result.
        registry.SetValue(KeepRemovedModeStore.Key, "Mode", "Modern", Microsoft.Win32.RegistryValueKind.String);
        Assert.Equal(KeepRemovedMode.Modern, KeepRemovedModeStore.Read(registry, script));

        // A number names no mode even though Enum.TryParse takes it.
        registry.SetValue(KeepRemovedModeStore.Key, "Mode", "7", Microsoft.Win32.RegistryValueKind.String);
        // The numeric value is not accepted as a mode, and with no script on disk the result is
        // Off.
        Assert.Equal(KeepRemovedMode.Off, KeepRemovedModeStore.Read(registry, new MemoryFiles()));
    }
}
