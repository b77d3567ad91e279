using Jaltanix.UI.Features.Common.Controls;
using Xunit;
using static Jaltanix.UI.Features.Common.Controls.ModeBarLayout;

namespace Jaltanix.Tests.UI;

public class ModeBarLayoutTests
{
    [Fact]
    public void Parts_give_way_in_order_as_the_bar_narrows()
    {
        // A row of 900 whose secondary part takes 300.
        Assert.Equal(Fitting.Inline, Choose(available: 900, rowWidth: 900, secondaryWidth: 300));
        Assert.Equal(Fitting.Lane, Choose(available: 700, rowWidth: 900, secondaryWidth: 300));
        Assert.Equal(Fitting.Compact, Choose(available: 500, rowWidth: 900, secondaryWidth: 300));
    }
}
