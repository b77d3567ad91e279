using Jaltanix.UI.Features.Common.Services;
using Xunit;

namespace Jaltanix.Tests.UI;

public class TrayLeaveTests
{
    [Theory]
    // Busy never leaves, however long ago the last notice was.
    [InlineData(true, false, 3600, false)]
    [InlineData(false, false, 9, false)]
    [InlineData(false, false, 10, true)]
    // A notice that waits for a click holds the app for ten minutes.
    [InlineData(false, true, 599, false)]
    [InlineData(false, true, 600, true)]
    public void The_app_leaves_once_idle_and_its_last_notice_had_its_time(bool busy, bool waitsForClick, int secondsSinceNotice, bool leaves)
    {
        Assert.Equal(leaves, TrayController.CanLeave(busy, waitsForClick, TimeSpan.FromSeconds(secondsSinceNotice)));
    }
}
