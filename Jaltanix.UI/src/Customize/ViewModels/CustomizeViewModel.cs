/*
 * Sets up the Customize page on top of CatalogPageViewModel. It passes
 * FeatureDefinitions.Customize and the per-feature factory to the base, along with the injected
 * services. It adds only the page's localization keys, the fallback text and the log prefix.
 */
using Jaltanix.Core.Features.Common.Constants;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.UI.Features.Optimize.ViewModels;

namespace Jaltanix.UI.Features.Customize.ViewModels;

/// <summary>The Customize page: the Customize features' catalogs.</summary>
public sealed class CustomizeViewModel(
    ILogService logService,
    ILocalizationService localizationService,
    Func<string, BaseSettingsFeatureViewModel> feature,
    IConfigReviewBadgeService badgeService,
    IConfigReviewModeService reviewModeService,
    ICatalogSettingsRegistry registry,
    ICatalogScopeProvider scope,
    IApplicationModeService modeService)
    : CatalogPageViewModel(FeatureDefinitions.Customize, feature,
        logService, localizationService, badgeService, reviewModeService, registry, scope, modeService)
{
    protected override string PageTitleKey => "Customize_Page_Title";
    protected override string PageDescriptionKey => "Customize_Page_Description";
    protected override string BreadcrumbRootFallback => "Customize";
    /// <summary>
    /// nameof keeps the log prefix in step with the class name if the class is renamed.
    /// </summary>
    protected override string LogPrefix => nameof(CustomizeViewModel);
}
