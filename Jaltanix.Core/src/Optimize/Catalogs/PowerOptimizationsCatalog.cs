using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Localization;

namespace Jaltanix.Core.Features.Optimize.Catalogs;

public static class PowerOptimizationsCatalog
{
    public static IReadOnlyList<Setting> All { get; } =
    [
        // Its options are this PC's power plans, keyed by their GUID; picking one makes it active.
        new()
        {
            Id = "power-plan-selection",
            Display = new Display
            {
                Name = LocKey.Setting.PowerPlanSelection.Name,
                Description = LocKey.Setting.PowerPlanSelection.Description,
                GroupName = LocKey.SettingGroup.General,
            },
            Options = new SettingOptions(OptionSource.PowerPlan),
        },
    ];
}
