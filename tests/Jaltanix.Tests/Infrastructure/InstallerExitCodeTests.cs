using Jaltanix.Infrastructure.Features.Common.Utilities;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class InstallerExitCodeTests
{
    [Theory]
    [InlineData(3010, true)]   // installed, restart pending
    [InlineData(1641, false)]   // a restart started by the installer counts as a failure
    public void Only_zero_and_reboot_required_are_success(int exitCode, bool success) =>
        Assert.Equal(success, InstallerExitCode.IsSuccess(exitCode));
}
