using CommunityToolkit.Mvvm.Input;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Localization;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Core.Features.Optimize.Interfaces;
using Jaltanix.Core.Features.Optimize.Models;
using Jaltanix.UI.Features.Common.Controls;
using Jaltanix.UI.Features.Common.Interfaces;

namespace Jaltanix.UI.Features.Optimize.ViewModels;

/// <summary>
/// The power section of the Optimize page. Its plan drop-down lists this PC's power plans, each
/// option keyed by the plan's GUID, with the active one chosen; picking one makes it active, and a
/// plan that can be deleted carries the delete button.
/// </summary>
public sealed partial class PowerOptimizationsViewModel(
    IPowerService powerService, IPowerPlanActivationService activation, IDialogService dialogService,
    ILocalizationService localization, ILogService log, ICatalogDetectionService detection,
    ISettingApplicationService application, IApplicationModeService mode, Common.Services.BuilderSelection builder,
    ICatalogSettingsRegistry registry, ICatalogScopeProvider scope, IDispatcherService dispatcher)
    : BaseSettingsFeatureViewModel("Power", localization, log, detection, application, dialogService, mode, builder,
        registry, scope, dispatcher)
{
    private const string PlanSettingId = "power-plan-selection";

    /// <summary>Windows' Balanced plan, which every installation keeps (PowerPlanService never deletes it).</summary>
    private const string Balanced = "381b4222-f694-41f0-9685-ff5bb260df2e";

    public override async Task RefreshAsync()
    {
        await base.RefreshAsync();
        if (Card(PlanSettingId) is not { } card)
            return;

        var active = await powerService.GetActivePowerPlanAsync();
        // The outcome first: the drop-down points at the chosen option only once it is settled.
        card.SetOutcome(SettingInputMode.Single, active is null ? SettingDetectionOutcome.Undetermined : SettingDetectionOutcome.Matched);
        card.ComboBoxOptions = [.. (await powerService.GetAvailablePowerPlansAsync()).Cast<PowerPlan>().Select(plan =>
            new ComboBoxDisplayOption(plan.Name, plan.Guid, tag: new DynamicOption(plan.Name, plan.Guid))
            {
                IsActive = plan.Guid.Equals(active?.Guid, StringComparison.OrdinalIgnoreCase),
                ActiveBadgeText = Localization.GetString(LocKey.PowerPlan.ActiveBadge.Value),
                CanDelete = !plan.Guid.Equals(Balanced, StringComparison.OrdinalIgnoreCase),
                DeleteTooltip = Localization.GetString(LocKey.PowerPlan.DeleteTooltip.Value),
            })];
        card.SelectedValue = (Chosen(PlanSettingId) as ChoiceValue.Keyed)?.Key ?? active?.Guid;
    }

    /// <summary>A plan picked is made active (a plan Windows carries but does not list is added first); the builder collects it instead.</summary>
    protected override async Task ApplyAsync(Setting setting, SettingItemViewModel item)
    {
        if (setting.Options?.Source != OptionSource.PowerPlan)
        {
            await base.ApplyAsync(setting, item);
            return;
        }
        if (item.ComboBoxOptions.FirstOrDefault(option => Equals(option.Value, item.SelectedValue))?.Tag is not DynamicOption plan)
            return;

        if (Mode.CurrentMode == JaltanixMode.Builder)
        {
            Builder.Choose(new SettingChoice(setting.Id, new ChoiceValue.Keyed(plan.Label, plan.Key)));
            return;
        }
        await activation.EnsureActivatedAsync(plan.Key, plan.Label);
        // The drop-down shows the plan Windows now holds active, also when the change did not take.
        await RefreshAsync();
    }

    [RelayCommand]
    private async Task DeletePowerPlanAsync(DynamicOption option)
    {
        if (!await powerService.DeletePowerPlanAsync(option.Key))
            await Dialogs.ShowErrorAsync(Localization.GetString("PowerPlan_Delete_Error"));
        await RefreshAsync();
    }
}
