/*
 * Builds the Optimize page's view model from the feature ids in FeatureDefinitions.Optimize. The
 * id that matches the injected power view model's FeatureId maps to that instance, so the power
 * section keeps its plan drop-down and delete command. Every other id maps to a feature view model
 * from the factory. This type adds only the page's keys.
 */
using Jaltanix.Core.Features.Common.Constants;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.UI.Features.Optimize.ViewModels;

/// <summary>The Optimize page: the Optimize features' catalogs, the power section with its plan commands.</summary>
public sealed class OptimizeViewModel(
    ILogService logService,
    ILocalizationService localizationService,
    PowerOptimizationsViewModel power,
    Func<string, BaseSettingsFeatureViewModel> feature,
    IConfigReviewBadgeService badgeService,
    IConfigReviewModeService reviewModeService,
    ICatalogSettingsRegistry registry,
    ICatalogScopeProvider scope,
    IApplicationModeService modeService)
    : CatalogPageViewModel(FeatureDefinitions.Optimize, id => id == power.FeatureId ? power : feature(id),
        logService, localizationService, badgeService, reviewModeService, registry, scope, modeService)
{
    /// <summary>
    /// Keys for the page's title and description text, which the page shell shows.
    /// </summary>
    protected override string PageTitleKey => "Optimize_Page_Title";
    protected override string PageDescriptionKey => "Optimize_Page_Description";
    protected override string BreadcrumbRootFallback => "Optimize";
    protected override string LogPrefix => nameof(OptimizeViewModel);
}
