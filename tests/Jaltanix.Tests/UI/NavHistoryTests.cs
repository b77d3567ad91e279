/*
 * Checks NavHistory's back stack. BeginBack gives the previous page, and the Arrived call that
 * follows it does not push that page again. EndBack closes the step and drops the entry even when
 * nothing arrived. At most twenty back steps are kept.
 */
using Jaltanix.UI.Helpers;
using Xunit;

namespace Jaltanix.Tests.UI;

public class NavHistoryTests
{
    [Fact]
    public void Back_returns_through_the_pages_in_reverse()
    {
        var history = new NavHistory();
        history.Arrived("Optimize");
        history.Arrived("Customize");
        history.Arrived("Settings");

        var destination = history.BeginBack();
        history.Arrived(destination);
        history.EndBack();

        // After going back to Customize, the next step back reaches Optimize, so the arrival made
        // no new entry.
        Assert.Equal("Customize", destination);
        Assert.Equal("Optimize", history.BeginBack());
    }

    [Fact]
    public void A_back_step_that_never_arrives_still_drops_its_entry()
    {
        var history = new NavHistory();
        history.Arrived("Optimize");
        history.Arrived("Customize");

        history.BeginBack();
        history.EndBack();

        Assert.False(history.CanGoBack);
    }

    [Fact]
    public void Only_the_last_twenty_pages_are_kept()
    {
        var history = new NavHistory();
        // Twenty-six pages, page0 to page25, arrive, yet only twenty back steps are possible.
        for (var i = 0; i <= 25; i++)
            history.Arrived($"page{i}");

        var steps = 0;
        while (history.CanGoBack)
        {
            history.Arrived(history.BeginBack());
            history.EndBack();
            steps++;
        }

        Assert.Equal(20, steps);
    }
}
