using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Jaltanix.Core.Features.Autounattend;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Localization;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.UI.Features.Common.Controls;
using Jaltanix.UI.Features.Common.Dialogs;
using Jaltanix.UI.Features.Common.Helpers;
using Jaltanix.UI.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Services;

namespace Jaltanix.UI.Features.Optimize.ViewModels;

/// <summary>
/// One feature's section of a settings page: the catalog settings the registry offers in the
/// page's scope (this build, or every one for an answer file) as cards under their group names (a
/// setting with a parent as a child card), each showing what this PC holds (in the builder, the
/// builder's choice where it has one) and applying what the user picks.
/// </summary>
public partial class BaseSettingsFeatureViewModel(
    string featureId, ILocalizationService localization, ILogService log,
    ICatalogDetectionService detection, ISettingApplicationService application, IDialogService dialogs,
    IApplicationModeService mode, BuilderSelection builder,
    ICatalogSettingsRegistry registry, ICatalogScopeProvider scope, IDispatcherService dispatcher)
    : ObservableObject, ISettingsFeatureViewModel
{
    private readonly Dictionary<string, SettingItemViewModel> _items = [];

    private IReadOnlyList<Setting> _settings = [];

    protected ILocalizationService Localization { get; } = localization;

    protected ILogService Log { get; } = log;

    protected IDialogService Dialogs { get; } = dialogs;

    protected IApplicationModeService Mode { get; } = mode;

    protected BuilderSelection Builder { get; } = builder;

    public string FeatureId => featureId;

    public ObservableCollection<SettingsGroup> GroupedSettings { get; } = [];

    /// <summary>
    /// Builds the cards on the first call, then reads every setting's state on this PC. From then
    /// on, settings applied elsewhere (a profile, a config) are read again as well.
    /// </summary>
    public async Task LoadAsync()
    {
        if (_items.Count == 0)
        {
            _settings = registry.GetByFeature(featureId, scope.Current);
            SettingCards.Build(_settings, setting => SettingCards.Card(setting, this, Localization, Log, item => ApplyAsync(setting, item)),
                _items, GroupedSettings, Localization);
            detection.StatesChanged += (_, _) => dispatcher.RunOnUIThread(() => RefreshAsync().FireAndForget(Log, nameof(RefreshAsync)));
            // The builder's selection shows once it starts from something; entering or leaving the builder changes what shows.
            Builder.Started += (_, _) => RefreshAsync().FireAndForget(Log, nameof(RefreshAsync));
            Mode.ModeChanged += (_, _) => RefreshAsync().FireAndForget(Log, nameof(RefreshAsync));
        }

        await RefreshAsync();
    }

    /// <summary>The card of a setting of this feature.</summary>
    protected SettingItemViewModel? Card(string settingId) => _items.GetValueOrDefault(settingId);

    /// <summary>In the builder, what its selection holds for a setting; null outside it or where it holds nothing.</summary>
    protected ChoiceValue? Chosen(string settingId) => Mode.CurrentMode == JaltanixMode.Builder ? Builder.Current.Value(settingId) : null;

    /// <summary>
    /// Shows each setting's detected state, or in the builder its selection's choice where it holds one; a pick applied
    /// elsewhere in the feature (a cascade) shows too.
    /// </summary>
    public virtual async Task RefreshAsync()
    {
        var found = await detection.DetectAsync(_settings);
        foreach (var setting in _settings)
        {
            if (found.TryGetValue(setting.Id, out var result))
                Show(_items[setting.Id], setting, result);
            if (Chosen(setting.Id) is { } value)
                Show(_items[setting.Id], setting, value);
        }
    }

    private static void Show(SettingItemViewModel item, Setting setting, ChoiceValue value)
    {
        var state = SelectionSet.ChosenState(setting, value);
        item.IsSelected = state is not null && state.Label == TwoState.OnLabel(setting.Control);
        item.SelectedValue = value is ChoiceValue.Keyed keyed ? keyed.Key : state is null ? null : setting.States.ToList().IndexOf(state);
        // A choice is no reading of this PC, so no unknown or custom badge covers it.
        item.SetOutcome(SettingInputMode.Single, SettingDetectionOutcome.Matched);
    }

    private void Show(SettingItemViewModel item, Setting setting, CatalogDetectionResult found)
    {
        var index = setting.States.ToList().FindIndex(s => s.Label == found.State);
        item.IsSelected = found.State == TwoState.OnLabel(setting.Control);
        item.SelectedValue = index < 0 ? null : index;
        item.SetOutcome(SettingInputMode.Single, found.Outcome);
        item.GroupPolicyLink = SettingChoices.IsPolicyManaged(setting, found)
            ? new DescriptionLinkSpec(Localization.GetString("GroupPolicy_ManagedMessage"), ShowGroupPolicyNotice)
            : null;
        // An answer file keeps this service running for setup's on-screen keyboard, so its card is
        // locked while the builder makes one.
        if (setting.Id == AutounattendInputService.SettingId)
            item.DisabledReason = AutounattendInputService.IsRequired(setting.Id, mode.CurrentMode, mode.Target)
                ? Localization.GetString(LocKey.Setting.GamingTouchKeyboardService.OptionWarning0.Value!)
                : null;
    }

    /// <summary>A setting that asks first (confirmation or reboot) is applied, forced, only once the user agrees.</summary>
    protected virtual async Task ApplyAsync(Setting setting, SettingItemViewModel item)
    {
        // In the builder a pick is collected into what it builds, not applied to this PC.
        if (Mode.CurrentMode == JaltanixMode.Builder)
        {
            if (SettingChoices.ChoiceFor(setting, item.IsSelected, item.SelectedValue) is { } value)
                Builder.Choose(new SettingChoice(setting.Id, value));
            return;
        }

        if (SettingChoices.ActionFor(setting, item.IsSelected, item.SelectedValue) is not { } action)
            return;
        if (setting.Apply.RequiresConfirmation || setting.Apply.RequiresReboot)
        {
            var request = setting.Apply.RequiresConfirmation
                ? new ConfirmationRequest { Title = Localization.GetString($"Setting_{setting.Id}_ConfirmTitle"), Message = Localization.GetString($"Setting_{setting.Id}_ConfirmMessage") }
                : new ConfirmationRequest { Title = item.Name, Message = Localization.GetString(LocKey.TechnicalDetails.ApplyRebootDetail.Value) };
            if (!(await Dialogs.ShowConfirmationAsync(request)).Confirmed)
            {
                // The card goes back to what the PC holds.
                await RefreshAsync();
                return;
            }
            action = action with { Force = true };
        }

        var result = await application.ApplyAsync(action);
        if (result.Failures.Count > 0)
            await Dialogs.ShowErrorAsync(string.Join(Environment.NewLine, result.Failures));
        await RefreshAsync();
    }

    private void ShowGroupPolicyNotice() => _ = new ContentDialog
    {
        Title = Localization.GetString("GroupPolicy_ManagedMessage"),
        Content = GroupPolicyDialogBuilder.BuildContent(Localization),
        CloseButtonText = Localization.GetString("Button_Close"),
        XamlRoot = App.Services.GetRequiredService<Window>().Content.XamlRoot,
    }.ShowAsync();
}
