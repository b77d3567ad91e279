using CommunityToolkit.Mvvm.Input;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Optimize.Interfaces;

namespace Jaltanix.UI.Features.Optimize.ViewModels;

/// <summary>
/// The power section of the Optimize page. Here: deleting a power plan from the plan drop-down,
/// where each deletable plan option carries the plan's GUID as its key.
/// </summary>
public sealed partial class PowerOptimizationsViewModel(
    IPowerService powerService, IDialogService dialogService, ILocalizationService localization,
    ILogService log, ICatalogDetectionService detection, ISettingApplicationService application,
    IApplicationModeService mode, Common.Services.BuilderSelection builder)
    : BaseSettingsFeatureViewModel("Power", localization, log, detection, application, dialogService, mode, builder)
{
    [RelayCommand]
    private async Task DeletePowerPlanAsync(DynamicOption option)
    {
        if (!await powerService.DeletePowerPlanAsync(option.Key))
            await Dialogs.ShowErrorAsync(Localization.GetString("PowerPlan_Delete_Error"));
    }
}
