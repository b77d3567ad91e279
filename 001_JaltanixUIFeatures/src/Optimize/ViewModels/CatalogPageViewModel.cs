using CommunityToolkit.Mvvm.ComponentModel;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Models;
using Jaltanix.UI.Features.Common.ViewModels;

namespace Jaltanix.UI.Features.Optimize.ViewModels;

/// <summary>
/// A page of catalog settings: one section per feature, in the order the page lists them, each
/// filled by that feature's view model; one section is on screen at a time.
/// </summary>
public abstract partial class CatalogPageViewModel : SectionPageViewModel<SectionInfo>
{
    protected CatalogPageViewModel(
        IReadOnlyList<string> featureIds,
        Func<string, BaseSettingsFeatureViewModel> feature,
        ILogService logService,
        ILocalizationService localizationService,
        IConfigReviewBadgeService badgeService,
        IConfigReviewModeService reviewModeService,
        ICatalogSettingsRegistry registry,
        ICatalogScopeProvider scope,
        IApplicationModeService modeService)
        : base(logService, localizationService, [.. featureIds.Select(feature)], badgeService, reviewModeService, registry, scope, modeService)
    {
        Sections = [.. featureIds.Select(id => new SectionInfo(id, id))];
        // Opens on the first section that has settings to show.
        SelectedSection = Sections.FirstOrDefault(section => SettingCatalog.ByFeature.GetValueOrDefault(section.Key, []).Count > 0) ?? Sections[0];
        InitializeSectionMappings();
    }

    public IReadOnlyList<SectionInfo> Sections { get; }

    protected override IReadOnlyList<SectionInfo> SectionDefinitions => Sections;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(Shown))]
    private SectionInfo _selectedSection;

    /// <summary>The feature view model of the section on screen.</summary>
    public BaseSettingsFeatureViewModel Shown => (BaseSettingsFeatureViewModel)SectionOnScreen;

    protected override ISettingsFeatureViewModel SectionOnScreen => SectionFeatures[SelectedSection.Key];

    public string SectionName(SectionInfo section) =>
        Localization.GetStringOrDefault($"Feature_{section.FeatureId}", section.FeatureId);

    public override async Task InitializeAsync()
    {
        try
        {
            foreach (var feature in Features.OfType<BaseSettingsFeatureViewModel>())
                await feature.LoadAsync();
        }
        finally
        {
            IsLoading = false;
        }
    }

    /// <summary>A matter of taste is left as it is by apply recommended and reset to defaults.</summary>
    public override bool TakesQuickActions(SettingItemViewModel setting) =>
        SettingCatalog.Find(setting.SettingId)?.Display.IsSubjectivePreference != true;
}
