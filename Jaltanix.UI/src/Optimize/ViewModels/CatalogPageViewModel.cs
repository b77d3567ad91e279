using System.ComponentModel;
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
    private readonly IConfigReviewModeService _review;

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
        _review = reviewModeService;
        reviewModeService.ReviewModeChanged += (_, _) => ShowReview();
        reviewModeService.DecisionsChanged += (_, _) => ShowReview();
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
            ShowReview();
        }
        finally
        {
            IsLoading = false;
        }
    }

    /// <summary>
    /// In review mode each card of a setting the imported config holds shows this PC's state against
    /// the config's, with its Apply / Don't apply choice as the review holds it; out of it no card does.
    /// </summary>
    private void ShowReview()
    {
        static IEnumerable<SettingItemViewModel> WithChildren(SettingItemViewModel item) => item.Children.SelectMany(WithChildren).Prepend(item);

        foreach (var item in Features.OfType<BaseSettingsFeatureViewModel>().SelectMany(f => f.GroupedSettings).SelectMany(g => g).SelectMany(WithChildren))
        {
            // Set quietly, so only the user's own pick goes back to the review.
            item.PropertyChanged -= OnReviewChoice;
            var difference = _review.IsInReviewMode ? _review.Difference(item.SettingId) : null;
            item.ReviewDiffMessage = difference is (var current, var wanted)
                ? Localization.GetString("Review_Mode_Diff_Format", current ?? Localization.GetString("Common_UndeterminedState_ShortLabel"), wanted)
                : null;
            item.IsReviewApproved = _review.DecisionOf(item.SettingId) == true;
            item.IsReviewRejected = _review.DecisionOf(item.SettingId) == false;
            if (difference is not null)
                item.PropertyChanged += OnReviewChoice;
        }
    }

    private void OnReviewChoice(object? sender, PropertyChangedEventArgs e)
    {
        if (sender is SettingItemViewModel item && e.PropertyName is nameof(item.IsReviewApproved) or nameof(item.IsReviewRejected)
            && (item.IsReviewApproved || item.IsReviewRejected))
            _review.Decide(item.SettingId, item.IsReviewApproved);
    }

    /// <summary>A matter of taste is left as it is by apply recommended and reset to defaults.</summary>
    public override bool TakesQuickActions(SettingItemViewModel setting) =>
        SettingCatalog.Find(setting.SettingId)?.Display.IsSubjectivePreference != true;
}
