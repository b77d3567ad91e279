/*
 * Checks DialogListLayout: the body height from the window height, and the list height from the
 * body, the content height and the confirmation list limit.
 */
using Jaltanix.UI.Features.Common.Dialogs;
using Xunit;

namespace Jaltanix.Tests.UI;

public class DialogListLayoutTests
{
    [Fact]
    public void The_list_gets_what_the_window_leaves_within_its_bounds()
    {
        var body = DialogListLayout.BodyHeight(700);

        Assert.Equal(520, body);
        // With the 520 body, a taller second argument gives a shorter list: 100 gives 250, 300
        // gives 220, 500 gives 64.
        Assert.Equal(220, DialogListLayout.ListHeight(body, 300, DialogListLayout.ConfirmationListLimit));
        Assert.Equal(64, DialogListLayout.ListHeight(body, 500, DialogListLayout.ConfirmationListLimit));
        Assert.Equal(250, DialogListLayout.ListHeight(body, 100, DialogListLayout.ConfirmationListLimit));
        // A tiny window still leaves the body its floor.
        Assert.Equal(96, DialogListLayout.BodyHeight(200));
    }
}
