using CommunityToolkit.Mvvm.ComponentModel;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Models;
using Jaltanix.UI.Features.Optimize.ViewModels;

namespace Jaltanix.UI.Features.Common.ViewModels;

/// <summary>
/// The view model of a section page: its title, its sections and the feature view model behind each.
/// </summary>
public abstract partial class SectionPageViewModel<TSection> : ObservableObject, ISectionPageViewModel
    where TSection : SectionInfo
{
    private readonly Dictionary<string, ISettingsFeatureViewModel> _sections = [];

    protected SectionPageViewModel(
        ILogService logService,
        ILocalizationService localizationService,
        IReadOnlyList<ISettingsFeatureViewModel> features,
        IConfigReviewBadgeService badgeService,
        IConfigReviewModeService reviewModeService,
        ICatalogSettingsRegistry registry,
        ICatalogScopeProvider scope,
        IApplicationModeService modeService)
    {
        // The badge, review, registry, scope and mode services are handed over by the pages
        // (AutounattendPageViewModel); nothing here reads them yet.
        LogService = logService;
        Localization = localizationService;
        Features = features;
    }

    protected ILogService LogService { get; }
    protected ILocalizationService Localization { get; }
    protected IReadOnlyList<ISettingsFeatureViewModel> Features { get; }

    protected abstract string PageTitleKey { get; }
    protected abstract string PageDescriptionKey { get; }
    protected abstract string BreadcrumbRootFallback { get; }
    protected abstract string LogPrefix { get; }
    protected abstract IReadOnlyList<TSection> SectionDefinitions { get; }

    /// <summary>The feature view model of the section the user is looking at.</summary>
    protected abstract ISettingsFeatureViewModel SectionOnScreen { get; }

    /// <summary>The page title, which is also the breadcrumb's root.</summary>
    public string PageTitle => Localization.GetStringOrDefault(PageTitleKey, BreadcrumbRootFallback);

    public string PageDescription => Localization.GetString(PageDescriptionKey);

    [ObservableProperty]
    private bool _isLoading = true;

    [ObservableProperty]
    private bool _hasNoSearchResults;

    /// <summary>The feature view model that fills each section, by the section's key.</summary>
    protected IReadOnlyDictionary<string, ISettingsFeatureViewModel> SectionFeatures => _sections;

    public abstract Task InitializeAsync();

    /// <summary>Whether the page's quick actions (apply recommended, reset to defaults) change this setting.</summary>
    public abstract bool TakesQuickActions(SettingItemViewModel setting);

    /// <summary>
    /// Pairs each section with the feature view model of its catalog feature. Call once the fields
    /// that derived members read are set.
    /// </summary>
    protected void InitializeSectionMappings()
    {
        _sections.Clear();
        foreach (var section in SectionDefinitions)
        {
            if (Features.FirstOrDefault(f => f.FeatureId == section.FeatureId) is { } feature)
                _sections[section.Key] = feature;
            else
                LogService.LogWarning($"{LogPrefix}: no view model shows feature {section.FeatureId} of section {section.Key}");
        }
    }
}
