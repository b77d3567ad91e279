using Jaltanix.Infrastructure.Features.WimUtil.Services;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class UsbWriteLayoutPlannerTests
{
    [Fact]
    public void Boot_files_go_to_both_partitions_and_efi_boot_only_to_the_boot_one()
    {
        var layout = UsbWriteLayoutPlanner.Plan(new Dictionary<string, long>
        {
            ["bootmgr"] = 1,
            [@"sources\boot.wim"] = 10,
            [@"efi\boot\bootx64.efi"] = 100,
            [@"efi\microsoft\boot\bcd"] = 1_000,
            [@"sources\install.wim"] = 10_000,
            ["bootmgr.bak"] = 100_000,   // only the exact boot manager names count as boot files
        });

        Assert.Equal(1 + 10 + 100 + 1_000, layout.BootBytes);
        Assert.Equal(1 + 10 + 1_000 + 10_000 + 100_000, layout.InstallBytes);
    }
}
