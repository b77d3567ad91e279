using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.Selections;
using Xunit;

namespace Jaltanix.Tests.Core;

public class ConfigCoverageTests
{
    private static JaltanixConfigFile File() => new()
    {
        ComputerName = "DESK",
        Customize = new()
        {
            IsIncluded = true,
            Features = new()
            {
                ["ContextMenu"] = new()
                {
                    IsIncluded = true,
                    Items =
                    [
                        new() { Id = "context-menu-classic", IsSelected = true },
                        new() { Id = "Context-Menu-Chkdsk", IsSelected = false },   // a former spelling
                        new() { Id = "context-menu-gone", IsSelected = true },
                        new() { Id = "", IsSelected = true },
                    ],
                },
                ["ExplorerCustomization"] = new() { Items = [new() { Id = "context-menu-sfc", IsSelected = true }] },
            },
        },
    };

    [Fact]
    public void Retired_moved_and_missing_settings_are_counted()
    {
        var coverage = ConfigCoverage.Measure(File(), SettingCatalog.ByFeature);

        Assert.Equal(["context-menu-gone", ""], coverage.Retired.Select(item => item.Id));
        // Chkdsk by its former spelling, sfc under another feature.
        Assert.Equal(2, coverage.Moved);
        Assert.Equal(ContextMenuCount - 3, coverage.Missing.Count(setting => setting.Id.StartsWith("context-menu-")));
        Assert.DoesNotContain(coverage.Missing, setting => setting.Id == "context-menu-chkdsk");
        Assert.True(coverage.CanUpdate);
    }

    [Fact]
    public void An_updated_file_files_each_choice_under_its_current_id_and_feature()
    {
        var updated = ConfigCoverage.Updated(File());

        var items = Assert.Single(updated.Customize.Features).Value.Items;
        // In catalog order.
        Assert.Equal(
            [("context-menu-classic", (bool?)true), ("context-menu-sfc", true), ("context-menu-chkdsk", false)],
            items.Select(item => (item.Id, item.IsSelected)));
        Assert.Equal("DESK", updated.ComputerName);
        Assert.False(ConfigCoverage.Measure(updated, SettingCatalog.ByFeature).CanUpdate);
    }

    private static int ContextMenuCount => SettingCatalog.ByFeature["ContextMenu"].Count;
}
