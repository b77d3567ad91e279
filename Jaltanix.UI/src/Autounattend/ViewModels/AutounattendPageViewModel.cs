/*
 * Drives the Autounattend settings page on top of SectionPageViewModel. The single
 * AutounattendViewModel is passed to the base as its only feature and is also kept here, so the
 * on-screen section and the quick-action checks both go to it. The page defines one section, and
 * initialization loads nothing; it only clears IsLoading.
 */
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.UI.Features.Optimize.ViewModels;
using System.Threading.Tasks;
using Jaltanix.UI.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Models;
using Jaltanix.UI.Features.Common.ViewModels;
using System.Collections.Generic;

namespace Jaltanix.UI.Features.Autounattend.ViewModels
{
    public sealed class AutounattendPageViewModel : SectionPageViewModel<SectionInfo>
    {
        private readonly AutounattendViewModel _autounattend;

        protected override string PageTitleKey => "Autounattend_Page_Title";
        protected override string PageDescriptionKey => "Autounattend_Page_Description";
        protected override string BreadcrumbRootFallback => "Autounattend.xml Settings";
        protected override string LogPrefix => "AutounattendPageViewModel";
        protected override IReadOnlyList<SectionInfo> SectionDefinitions => Sections;

        public AutounattendPageViewModel(
            ILogService logService,
            ILocalizationService localizationService,
            AutounattendViewModel autounattend,
            IConfigReviewBadgeService badgeService,
            IConfigReviewModeService reviewModeService,
            ICatalogSettingsRegistry registry,
            ICatalogScopeProvider scope,
            IApplicationModeService modeService)
            : base(logService, localizationService, [autounattend], badgeService, reviewModeService, registry, scope, modeService)
        {
            _autounattend = autounattend;
            InitializeSectionMappings();
        }

        public override Task InitializeAsync()
        {
            // Nothing is awaited, so loading is cleared at once and an already-completed task is
            // returned.
            IsLoading = false;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Defers to the autounattend view model, which is the only feature this page holds.
        /// </summary>
        public override bool TakesQuickActions(SettingItemViewModel setting)
            => _autounattend.TakesQuickActions(setting);

        protected override ISettingsFeatureViewModel SectionOnScreen => _autounattend;

        /// <summary>
        /// This field is static, so it is set before any instance constructor runs, and
        /// SectionDefinitions never returns null during construction.
        /// </summary>
        private static readonly IReadOnlyList<SectionInfo> Sections =
        [
            new SectionInfo("Autounattend", "Autounattend"),
        ];
    }
}
