/*
 * Loads the ContextMenu settings page from the catalog and checks the technical details shown for
 * the classic context menu setting. The matrix has one column per state, Enabled then Disabled.
 * Each row pairs a registry location with what each state writes there: an empty string for
 * Enabled, and deleting the value for Disabled.
 */
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Infrastructure.Features.Common.Services;
using Jaltanix.Tests.Infrastructure;
using Jaltanix.UI.Features.Common.Services;
using Jaltanix.UI.Features.Optimize.ViewModels;
using Xunit;

namespace Jaltanix.Tests.UI;

public class TechnicalDetailsMatrixTests
{
    [Fact]
    public async Task A_card_shows_one_column_per_state_and_the_value_each_state_writes()
    {
        var mode = new ApplicationModeService();
        var page = new BaseSettingsFeatureViewModel("ContextMenu", new EchoLocalization(), new FakeLog(), new FakeDetection(), null!, null!, mode, new BuilderSelection(mode, null!, null!, null!),
            new CatalogSettingsRegistry(), new MachineScope(CatalogScope.All), null!);
        await page.LoadAsync();
        // GroupedSettings holds groups of settings, flattened here; Single fails if the id is
        // absent or appears twice.
        var classic = page.GroupedSettings.SelectMany(g => g).Single(s => s.SettingId == "context-menu-classic");

        Assert.True(classic.ShowTechnicalDetailsBar);
        var matrix = classic.TechnicalDetailMatrix!;
        Assert.Equal(["Common_Enabled", "Common_Disabled"], matrix.Columns);
        var row = matrix.Rows[0];
        Assert.Equal("HKEY_CURRENT_USER\\Software\\Classes\\CLSID\\{86ca1aa0-34aa-4e8b-a509-50c905bae2a2}\\InprocServer32\\TechnicalDetails_DefaultValueName", row.Label);
        Assert.Equal(["\"\"", "TechnicalDetails_DeletesValue"], row.Values);
        Assert.Equal(2, matrix.Rows.Count);
    }
}
