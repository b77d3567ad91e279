/*
 * Checks AppSortHelper.Order in three sort modes over four apps, two of them installed.
 * Installed-first puts Git and Zoom ahead of Edge and Paint, each group by name; the two name
 * modes ignore installation.
 */
using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.UI.Features.SoftwareApps.Models;
using Jaltanix.UI.Features.SoftwareApps.ViewModels;
using Xunit;

namespace Jaltanix.Tests.UI;

public class AppSortHelperTests
{
    private static AppItemViewModel App(string name, bool installed) =>
        new(new ItemDefinition { Id = name, Name = name }) { IsInstalled = installed };

    [Theory]
    [InlineData(AppSortMode.InstalledFirst, "Git,Zoom,Edge,Paint")]
    [InlineData(AppSortMode.NameAsc, "Edge,Git,Paint,Zoom")]
    [InlineData(AppSortMode.NameDesc, "Zoom,Paint,Git,Edge")]
    public void The_list_takes_the_order_of_its_sort_mode(AppSortMode mode, string expected)
    {
        // Given in none of the expected orders, so each mode has to reorder.
        List<AppItemViewModel> apps = [App("Paint", false), App("Zoom", true), App("Edge", false), App("Git", true)];

        Assert.Equal(expected, string.Join(",", AppSortHelper.Order(apps, mode).Select(app => app.Name)));
    }
}
