/*
 * Checks the settings feature view models over fakes. In builder mode a flipped toggle goes into
 * the builder selection and is not applied. The Privacy page loads its grouped, described cards
 * from the catalog, and a telemetry switch turned off is written to a fake registry and reads back
 * off on a fresh load. The Power page lists the plans with the active one chosen, and a pick makes
 * it active. The fields give each test one fake machine, a recording apply over it, and a mode
 * service that the builder selection and view models share.
 */
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Localization;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Infrastructure.Features.Common.Catalog;
using Jaltanix.Infrastructure.Features.Common.Services;
using Jaltanix.UI.Features.Common.Controls;
using Jaltanix.UI.Features.Common.Services;
using Jaltanix.UI.Features.Optimize.ViewModels;
using Xunit;

namespace Jaltanix.Tests.UI;

public class CatalogPagesTests
{
    private readonly FakeDetection _machine = new();
    private readonly RecordingApply _apply;
    private readonly ApplicationModeService _mode = new();
    private readonly BuilderSelection _builder;

    public CatalogPagesTests()
    {
        // RecordingApply needs the _machine field, and a field initializer cannot read another
        // instance field, so it is built here.
        _apply = new RecordingApply(_machine);
        // The selection gets the same mode service the view models get, so one SwitchTo in a test
        // reaches both.
        _builder = new BuilderSelection(_mode, null!, null!, null!);
    }

    /// <summary>
    /// Passes CatalogScope.All where MachineScope would default to CurrentMachine.
    /// </summary>
    private BaseSettingsFeatureViewModel Feature(string featureId) =>
        new(featureId, new EchoLocalization(), new FakeLog(), _machine, _apply, new ConfirmingDialogs(), _mode, _builder,
            new CatalogSettingsRegistry(), new MachineScope(CatalogScope.All), null!);

    [Fact]
    public async Task In_the_builder_a_flip_is_collected_and_not_applied()
    {
        // The machine reports the classic menu as enabled before loading, so the card starts
        // checked.
        _machine.States["context-menu-classic"] = LocKey.Common.Enabled;
        var contextMenu = Feature("ContextMenu");
        await contextMenu.LoadAsync();
        // The mode changes only after LoadAsync, so the card is loaded from the machine and then
        // flipped in the builder.
        _mode.SwitchTo(JaltanixMode.Builder, BuilderTarget.Autounattend);
        var classic = contextMenu.GroupedSettings.SelectMany(g => g).Single(s => s.SettingId == "context-menu-classic");

        classic.OnCheckBoxChanged(false);

        // Nothing reaches the apply service; the one choice in the selection is the toggle set to
        // false.
        Assert.Empty(_apply.Applied);
        Assert.Equal(new SettingChoice("context-menu-classic", new ChoiceValue.Toggle(false)), _builder.Current.Settings.Single());
    }

    [Fact]
    public async Task Privacy_shows_its_cards_described_and_grouped_and_telemetry_turned_off_reads_back_as_off()
    {
        // Real detection, writer and application service over one FakeRegistry, so applying writes
        // registry values that the next load reads.
        var registry = new FakeRegistry();
        var machine = new RegistryDetectionContext(registry, null!);
        var writer = new WindowsStateWriter(registry, null!, null!, null!, null!, null!, null!, null!, new FakeLog());
        var apply = new SettingApplicationService(writer, new StateDetector(), machine, registry, null!, null!, new FakeLog(), null!);
        // A local function, so the restart below builds a fresh view model over the same registry
        // and services.
        BaseSettingsFeatureViewModel Privacy() => new("Privacy", new LocalizationService(), new FakeLog(), new CatalogDetectionService(machine),
            apply, new ConfirmingDialogs(), _mode, _builder, new CatalogSettingsRegistry(), new MachineScope(), null!);

        var privacy = Privacy();
        await privacy.LoadAsync();
        Assert.Equal(["Telemetry", "Connectivity", "Prompts", "Activity History", "App Privacy"], privacy.GroupedSettings.Select(g => g.Key));
        // Seven cards spread over the five groups.
        Assert.Equal(7, privacy.GroupedSettings.Sum(g => g.Count));
        var telemetry = privacy.GroupedSettings[0].Single();
        Assert.Equal(("Telemetry and Data Collection", "Turn off Windows diagnostics and data collection"), (telemetry.Name, telemetry.Description));
        // Nothing has been written to the fake registry yet, and the card still reads as selected.
        Assert.True(telemetry.IsSelected);

        telemetry.IsSelected = false;
        await telemetry.ApplyChange!(telemetry, SettingInputMode.Single);

        // Telemetry off shows up as AllowTelemetry = 0 under the DataCollection policies key.
        Assert.Equal(0, registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Microsoft\Windows\DataCollection", "AllowTelemetry"));
        // The new view model knows only the registry, so its unchecked card comes from what was
        // written.
        var restarted = Privacy();
        await restarted.LoadAsync();
        Assert.False(restarted.GroupedSettings[0].Single().IsSelected);
    }

    [Fact]
    public async Task Power_lists_the_plans_with_the_active_one_chosen_and_a_pick_makes_it_active()
    {
        var plans = new FakePowerPlans();
        // The one FakePowerPlans fills both of the first two constructor arguments, so listing and
        // switching act on the same plans.
        var power = new PowerOptimizationsViewModel(plans, plans, new ConfirmingDialogs(), new EchoLocalization(), new FakeLog(), _machine, _apply, _mode, _builder,
            new CatalogSettingsRegistry(), new MachineScope(), null!);
        await power.LoadAsync();
        var card = power.GroupedSettings.SelectMany(g => g).Single(s => s.SettingId == "power-plan-selection");

        Assert.Equal(["Balanced", "High performance", "Mine"], card.ComboBoxOptions.Select(o => o.DisplayText));
        // Balanced is the fake's active plan, so it is the card's starting value.
        Assert.Equal(FakePowerPlans.Balanced, card.SelectedValue);
        // Windows keeps Balanced; the other plans can go.
        Assert.Equal([false, true, true], card.ComboBoxOptions.Select(o => o.CanDelete));

        card.SelectedValue = FakePowerPlans.Mine;
        await card.ApplyChange!(card, SettingInputMode.Single);

        // After the apply, the fake's active plan, the option flagged IsActive and the card's
        // value all agree on Mine.
        Assert.Equal(FakePowerPlans.Mine, plans.Active);
        Assert.Equal(FakePowerPlans.Mine, card.ComboBoxOptions.Single(o => o.IsActive).Value);
        Assert.Equal(FakePowerPlans.Mine, card.SelectedValue);
    }
}
