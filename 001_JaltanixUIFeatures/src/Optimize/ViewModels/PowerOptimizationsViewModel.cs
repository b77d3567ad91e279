using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Optimize.Interfaces;
using Jaltanix.UI.Features.Common.Interfaces;

namespace Jaltanix.UI.Features.Optimize.ViewModels;

/// <summary>
/// The power section of the Optimize page. Here: deleting a power plan from the plan drop-down,
/// where each deletable plan option carries the plan's GUID as its key.
/// </summary>
public sealed partial class PowerOptimizationsViewModel(
    IPowerService powerService, IDialogService dialogService, ILocalizationService localization)
    : ObservableObject, ISettingsFeatureViewModel
{
    public string FeatureId => "Power";

    [RelayCommand]
    private async Task DeletePowerPlanAsync(DynamicOption option)
    {
        if (!await powerService.DeletePowerPlanAsync(option.Key))
            await dialogService.ShowErrorAsync(localization.GetString("PowerPlan_Delete_Error"));
    }
}
