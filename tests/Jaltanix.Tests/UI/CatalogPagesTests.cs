using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Constants;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Localization;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Tests.Infrastructure;
using Jaltanix.UI.Features.Common.Services;
using Jaltanix.UI.Features.Customize.ViewModels;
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
        _apply = new RecordingApply(_machine);
        _builder = new BuilderSelection(_mode, null!, null!, null!);
    }

    private BaseSettingsFeatureViewModel Feature(string featureId) =>
        new(featureId, new EchoLocalization(), new FakeLog(), _machine, _apply, new NoDialogs(), _mode, _builder);

    [Fact]
    public void Each_page_shows_its_features_and_the_power_section_carries_the_plan_commands()
    {
        var power = new PowerOptimizationsViewModel(null!, new NoDialogs(), new EchoLocalization(), new FakeLog(), _machine, _apply, _mode, _builder);
        var review = new ConfigReviewModeService(null!, null!, null!, null!, null!);
        var optimize = new OptimizeViewModel(new FakeLog(), new EchoLocalization(), power, Feature, null!, review, null!, null!, null!);
        var customize = new CustomizeViewModel(new FakeLog(), new EchoLocalization(), Feature, null!, review, null!, null!, null!);

        Assert.Equal(FeatureDefinitions.Optimize, optimize.Sections.Select(s => s.FeatureId));
        Assert.Equal(FeatureDefinitions.Customize, customize.Sections.Select(s => s.FeatureId));
        optimize.SelectedSection = optimize.Sections.Single(s => s.FeatureId == "Power");
        Assert.Same(power, optimize.Shown);
    }

    [Fact]
    public async Task A_card_shows_the_detected_state_and_a_flip_applies_the_other_state()
    {
        _machine.States["context-menu-classic"] = LocKey.Common.Enabled;
        var contextMenu = Feature("ContextMenu");
        await contextMenu.LoadAsync();
        var classic = contextMenu.GroupedSettings.SelectMany(g => g).Single(s => s.SettingId == "context-menu-classic");
        Assert.True(classic.IsSelected);

        classic.OnCheckBoxChanged(false);

        Assert.Equal([new ApplyAction("context-menu-classic", LocKey.Common.Disabled)], _apply.Actions);
        Assert.False(classic.IsSelected);
    }

    [Fact]
    public async Task In_the_builder_a_flip_is_collected_and_not_applied()
    {
        _machine.States["context-menu-classic"] = LocKey.Common.Enabled;
        var contextMenu = Feature("ContextMenu");
        await contextMenu.LoadAsync();
        _mode.SwitchTo(JaltanixMode.Builder, BuilderTarget.Autounattend);
        var classic = contextMenu.GroupedSettings.SelectMany(g => g).Single(s => s.SettingId == "context-menu-classic");

        classic.OnCheckBoxChanged(false);

        Assert.Empty(_apply.Actions);
        Assert.Equal(new SettingChoice("context-menu-classic", new ChoiceValue.Toggle(false)), _builder.Current.Settings.Single());
    }

    /// <summary>Records each action and puts the machine in its state.</summary>
    private sealed class RecordingApply(FakeDetection machine) : ISettingApplicationService
    {
        internal readonly List<ApplyAction> Actions = [];

        public Task<SettingApplyResult> ApplyAsync(ApplyAction action)
        {
            Actions.Add(action);
            machine.States[action.SettingId] = action.StateLabel;
            return Task.FromResult(new SettingApplyResult([action.SettingId], []));
        }
    }

    private sealed class NoDialogs : IDialogService
    {
        public Task<ConfirmationResult> ShowConfirmationAsync(ConfirmationRequest request) => throw new NotSupportedException();
        public Task ShowInformationAsync(string message, string title) => throw new NotSupportedException();
        public Task ShowErrorAsync(string message) => throw new NotSupportedException();
        public Task ShowSummaryAsync(SummaryRequest request) => throw new NotSupportedException();
        public Task<SummaryResult> AskSummaryAsync(SummaryRequest request) => throw new NotSupportedException();
    }
}
