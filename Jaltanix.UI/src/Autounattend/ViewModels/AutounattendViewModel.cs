using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.DependencyInjection;
using Jaltanix.Core.Features.Autounattend;
using Jaltanix.Core.Features.Autounattend.Catalogs;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Constants;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Core.Features.WimUtil.Models;
using Jaltanix.UI.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Services;
using Jaltanix.UI.Features.Common.ViewModels;
using Jaltanix.UI.Features.Optimize.ViewModels;

namespace Jaltanix.UI.Features.Autounattend.ViewModels;

/// <summary>
/// The answer file's own settings in the builder, and the cards of what it takes over from the
/// other pages (their settings, the apps to install and to remove), counted from the builder's
/// selection. A saved answer file is read back, so the builder goes on from what it carries.
/// </summary>
public sealed partial class AutounattendViewModel : ObservableObject, ISettingsFeatureViewModel
{
    private static readonly BuilderSeed[] Seeds =
        [BuilderSeed.CurrentMachine, BuilderSeed.Recommended, BuilderSeed.WindowsDefaults, BuilderSeed.ConfigFile];

    private readonly BuilderSelection _selection;
    private readonly IApplicationModeService _mode;
    private readonly IDialogService _dialogs;
    private readonly IAutounattendReader _reader;
    private readonly IFileSystemService _files;
    private readonly IInteractiveUserService _interactiveUser;
    private readonly ILocalizationService _localization;
    private readonly ILogService _log;
    private readonly Dictionary<string, SettingItemViewModel> _items = [];

    public AutounattendViewModel(BuilderSelection selection, IApplicationModeService mode, IDialogService dialogs,
        IAutounattendReader reader, IFileSystemService files, IInteractiveUserService interactiveUser,
        ILocalizationService localization, ILogService log)
    {
        _selection = selection;
        _mode = mode;
        _dialogs = dialogs;
        _reader = reader;
        _files = files;
        _interactiveUser = interactiveUser;
        _localization = localization;
        _log = log;
        OptimizeSettings = new IncludedCardViewModel("Optimize", "Optimize", "Optimize", OpenPage);
        CustomizeSettings = new IncludedCardViewModel("Customize", "Customize", "Customize", OpenPage);
        InstalledApps = new InstalledAppsCardViewModel("SoftwareApps", "ExternalApps", "SoftwareApps", OpenPage);
        RemovedApps = new IncludedAppsCardViewModel("SoftwareApps", "WindowsApps", "SoftwareApps", OpenPage);
    }

    public string FeatureId => "Autounattend";

    [ObservableProperty]
    public partial bool IsLoading { get; set; }

    public ObservableCollection<SettingsGroup> GroupedSettings { get; } = [];

    public string IncludedTitle => _localization.GetString("Autounattend_Included_Name");

    public string IncludedDescription => _localization.GetString("Autounattend_Included_Description");

    public bool ShowsStartedFrom => _selection.Seed is not null;

    public string StartedFromHeader => _localization.GetString("Builder_StartedFrom_Name");

    public string StartedFromDescription => _localization.GetString("Builder_StartedFrom_Description");

    public IReadOnlyList<string> StartSeedOptions => [.. OfferedSeeds.Select(seed => _localization.GetString($"Builder_Seed_{seed}"))];

    public int SelectedSeedIndex => _selection.Seed is { } seed ? OfferedSeeds.IndexOf(seed) : -1;

    public IncludedCardViewModel OptimizeSettings { get; }

    public IncludedCardViewModel CustomizeSettings { get; }

    public InstalledAppsCardViewModel InstalledApps { get; }

    public IncludedAppsCardViewModel RemovedApps { get; }

    /// <summary>The started-from config is offered only while the builder has one.</summary>
    private List<BuilderSeed> OfferedSeeds => [.. Seeds.Where(seed => seed != BuilderSeed.ConfigFile || _selection.StartedFrom is not null)];

    /// <summary>Seeds the builder on its first load, then shows what the answer file takes over.</summary>
    public async Task LoadIncludedAsync()
    {
        if (_selection.Seed is null)
        {
            var path = BuilderService.AnswerFilePath(_interactiveUser, _files);
            if (_files.FileExists(path) && await _reader.ReadAsync(path) is { Config: { } config })
                _selection.StartFrom(config);
            else
                await _selection.SeedAsync(BuilderSeed.CurrentMachine);
        }
        ShowIncluded();
    }

    /// <summary>
    /// Builds the answer-file cards once, then shows the builder's value of each: with no choice
    /// made, the state the answer file takes (the setting's fallback); a text as typed; a list as
    /// its rows.
    /// </summary>
    public Task RefreshSettingsAsync()
    {
        var settings = AutounattendCatalog.All;
        if (_items.Count == 0)
        {
            // The own installers and their staging show on the installed-apps card, not in the list.
            string[] attached = [OwnInstaller.SettingId, OwnInstaller.StageAppsId];
            SettingCards.Build([.. settings.Where(setting => !attached.Contains(setting.Id))], Card, _items, GroupedSettings, _localization);
            foreach (var setting in settings.Where(setting => attached.Contains(setting.Id)))
                _items[setting.Id] = Card(setting);
            if (_items.TryGetValue(OwnInstaller.SettingId, out var ownInstallers) && _items.TryGetValue(OwnInstaller.StageAppsId, out var stageApps))
                InstalledApps.Attach(ownInstallers, stageApps);
        }

        foreach (var setting in settings)
        {
            var item = _items[setting.Id];
            var value = _selection.Current.Value(setting.Id);
            var state = SelectionSet.ChosenState(setting, value);
            item.IsSelected = state is not null && state.Label == TwoState.OnLabel(setting.Control);
            item.SelectedValue = value is ChoiceValue.Keyed keyed ? keyed.Key : state is null ? null : setting.States.ToList().IndexOf(state);
            if (item.CreateRow is null)
                continue;
            item.Rows.Clear();
            foreach (var row in (value as ChoiceValue.List)?.Rows ?? [])
                item.Rows.Add(Row(setting, item, row.Values));
        }
        ShowComputerName();
        return Task.CompletedTask;
    }

    /// <summary>Drops the app names the cards hold while no view shows them.</summary>
    public void ReleaseIncluded()
    {
        InstalledApps.ShowNames([], string.Empty, string.Empty);
        RemovedApps.ShowNames([], string.Empty, string.Empty);
    }

    public void ShowModeTags(bool show)
    {
        var tag = show ? _localization.GetString("Mode_Builder") : string.Empty;
        foreach (var card in new[] { OptimizeSettings, CustomizeSettings, InstalledApps, RemovedApps })
            card.ShowTag(tag);
    }

    /// <summary>Starts the builder again from the seed at this index of the options, once the user agrees to lose the changes.</summary>
    public async Task ChangeSeedAsync(int index)
    {
        var seeds = OfferedSeeds;
        if (index < 0 || index >= seeds.Count || seeds[index] == _selection.Seed)
            return;
        if (_mode.HasBuilderChanges && !(await _dialogs.ShowConfirmationAsync(new ConfirmationRequest
            {
                Title = _localization.GetString("Builder_Reseed_Title"),
                Message = _localization.GetString("Builder_Reseed_Message"),
                ConfirmButtonText = _localization.GetString("Builder_Reseed_Confirm"),
            })).Confirmed)
        {
            // The box goes back to the seed the builder still holds.
            OnPropertyChanged(nameof(SelectedSeedIndex));
            return;
        }

        await _selection.SeedAsync(seeds[index]);
        _mode.HasBuilderChanges = false;
        ShowIncluded();
        await RefreshSettingsAsync();
    }

    /// <summary>A matter of taste is left as it is by apply recommended and reset to defaults.</summary>
    public bool TakesQuickActions(SettingItemViewModel setting) =>
        SettingCatalog.Find(setting.SettingId)?.Display.IsSubjectivePreference != true;

    private void ShowIncluded()
    {
        var set = _selection.Current;
        var change = _localization.GetString("Autounattend_Included_Change");
        foreach (var (card, features) in new[] { (OptimizeSettings, FeatureDefinitions.Optimize), (CustomizeSettings, FeatureDefinitions.Customize) })
        {
            var count = set.Settings.Count(c => SettingCatalog.FeatureById.TryGetValue(c.SettingId, out var feature) && features.Contains(feature));
            card.Show(_localization.GetStringOrDefault($"Nav_{card.PageTag}", card.PageTag),
                _localization.GetString(count == 1 ? "Autounattend_Included_Settings_One" : "Autounattend_Included_Settings", count), change);
        }
        foreach (var (card, apps, key) in new[] { (InstalledApps, set.ExternalApps, "Autounattend_Included_ExternalApps"), (RemovedApps, set.WindowsApps, "Autounattend_Included_WindowsApps") })
        {
            card.Show(_localization.GetString(apps.Count switch { 0 => key + "_None", 1 => key + "_One", _ => key }, apps.Count),
                _localization.GetString(key + "_Hint"), change);
            card.ShowNames([.. apps.Select(app => app.Name)],
                _localization.GetString("Autounattend_Included_SeeList"), _localization.GetString("Autounattend_Included_HideList"));
        }
        OnPropertyChanged(nameof(ShowsStartedFrom));
        OnPropertyChanged(nameof(StartSeedOptions));
        OnPropertyChanged(nameof(SelectedSeedIndex));
    }

    /// <summary>A setting's card; a list's adds its rows.</summary>
    private SettingItemViewModel Card(Setting setting)
    {
        var item = SettingCards.Card(setting, this, _localization, _log, item =>
        {
            Choose(setting, item);
            return Task.CompletedTask;
        });
        if (AnswerFileRows.IsList(setting.Id))
        {
            item.ListAddLabel = AnswerFileRows.AddLabel(setting.Id, _localization);
            item.CreateRow = () => Row(setting, item, null);
        }
        return item;
    }

    /// <summary>A row of a list setting; editing or removing it is a pick of the list.</summary>
    private ListRowViewModel Row(Setting setting, SettingItemViewModel item, IReadOnlyDictionary<string, string>? values) =>
        AnswerFileRows.Row(setting.Id, values, _localization, row =>
        {
            item.Rows.Remove(row);
            Choose(setting, item);
        }, () => Choose(setting, item));

    /// <summary>In the builder a pick is collected into the selection, not applied to this PC.</summary>
    private void Choose(Setting setting, SettingItemViewModel item)
    {
        var value = item.CreateRow is not null ? SettingChoices.ListChoice(item.Rows) : SettingChoices.ChoiceFor(setting, item.IsSelected, item.SelectedValue);
        if (value is not null)
            _selection.Choose(new SettingChoice(setting.Id, value));
        if (setting.Id is UniqueComputerName.NameSettingId or UniqueComputerName.SettingId)
            ShowComputerName();
    }

    /// <summary>A unique name is made on each new PC; its card shows what one will look like.</summary>
    private void ShowComputerName()
    {
        if (!_items.TryGetValue(UniqueComputerName.SettingId, out var unique))
            return;
        var typed = (_selection.Current.Value(UniqueComputerName.NameSettingId) as ChoiceValue.Keyed)?.Key;
        unique.StatusBannerMessage = unique.IsSelected
            ? _localization.GetString("Autounattend_ComputerName_Preview", UniqueComputerName.Name(typed, UniqueComputerName.RandomEnding()))
            : null;
    }

    private static void OpenPage(string pageTag, string featureId) => App.Services.GetRequiredService<MainWindow>().Select(pageTag);
}
