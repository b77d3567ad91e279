namespace Jaltanix.UI.Features.Common.Controls
{
    /// <summary>
    /// SettingOutcomeOverlay.
    /// </summary>
    public sealed partial class SettingOutcomeOverlay : SettingBoundControl
    {
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ModeProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            "Mode", typeof(global::Jaltanix.UI.Features.Common.Controls.SettingInputMode), typeof(global::Jaltanix.UI.Features.Common.Controls.SettingOutcomeOverlay), new global::Microsoft.UI.Xaml.PropertyMetadata(Jaltanix.UI.Features.Common.Controls.SettingInputMode.Single));

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty IsInteractiveProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            "IsInteractive", typeof(bool), typeof(global::Jaltanix.UI.Features.Common.Controls.SettingOutcomeOverlay), new global::Microsoft.UI.Xaml.PropertyMetadata(false));

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty IsTwoStateProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            "IsTwoState", typeof(bool), typeof(global::Jaltanix.UI.Features.Common.Controls.SettingOutcomeOverlay), new global::Microsoft.UI.Xaml.PropertyMetadata(false));

        public SettingOutcomeOverlay()
        {
            this.InitializeComponent();
        }

        public global::Jaltanix.UI.Features.Common.Controls.SettingInputMode Mode
        {
            get
            {
                return (SettingInputMode)this.GetValue(ModeProperty);
            }

            set
            {
                this.SetValue(ModeProperty, value);
            }
        }

        public bool IsInteractive
        {
            get
            {
                return (bool)this.GetValue(IsInteractiveProperty);
            }

            set
            {
                this.SetValue(IsInteractiveProperty, value);
            }
        }

        public bool IsTwoState
        {
            get
            {
                return (bool)this.GetValue(IsTwoStateProperty);
            }

            set
            {
                this.SetValue(IsTwoStateProperty, value);
            }
        }

        /// <summary>
        /// Returns true if the overlay should be visible.
        /// The outcome, value and selection arguments are unused; they are passed so the binding re-evaluates when they change.
        /// </summary>
        public static bool Shows(global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel setting, global::Jaltanix.UI.Features.Common.Controls.SettingInputMode mode, global::Jaltanix.Core.Features.Common.Enums.SettingDetectionOutcome _1, int _2, int _3, object _4) => setting is { } s && s.OverlayVisibilityForMode(mode) == global::Microsoft.UI.Xaml.Visibility.Visible;

        /// <summary>
        /// Returns true if the outcome icon should be visible.
        /// </summary>
        public static bool ShowsIcon(global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel setting, global::Jaltanix.UI.Features.Common.Controls.SettingInputMode mode, global::Jaltanix.Core.Features.Common.Enums.SettingDetectionOutcome _1, int _2, int _3, object _4) => setting is { } s && s.OverlayVisibilityForMode(mode) == global::Microsoft.UI.Xaml.Visibility.Visible && s.OverlayShowsIconForMode(mode);

        /// <summary>
        /// Returns the outcome icon as a FluentIcons Icon enum value.
        /// </summary>
        public static global::FluentIcons.Common.Icon Icon(global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel setting, global::Jaltanix.UI.Features.Common.Controls.SettingInputMode mode, global::Jaltanix.Core.Features.Common.Enums.SettingDetectionOutcome _1, int _2, int _3, object _4) => setting?.OverlayIconForMode(mode) ?? global::FluentIcons.Common.Icon.QuestionCircle;

        /// <summary>
        /// Returns the outcome text or an empty string when there is no setting.
        /// </summary>
        public static string Text(global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel setting, global::Jaltanix.UI.Features.Common.Controls.SettingInputMode mode, global::Jaltanix.Core.Features.Common.Enums.SettingDetectionOutcome _1, int _2, int _3, object _4) => setting?.OverlayTextForMode(mode) ?? string.Empty;

        /// <summary>
        /// Returns the tooltip text for the outcome badge, or an empty string when there is no setting.
        /// </summary>
        public static string Tooltip(global::Jaltanix.UI.Features.Optimize.ViewModels.SettingItemViewModel setting, global::Jaltanix.UI.Features.Common.Controls.SettingInputMode mode, bool isTwoState, global::Jaltanix.Core.Features.Common.Enums.SettingDetectionOutcome _1, int _2, int _3, object _4) => setting?.OverlayTooltipForMode(mode, isTwoState) ?? string.Empty;

        /// <summary>
        /// Returns the overlay opacity for the current apply state.
        /// Hides the badge while the setting is being applied.
        /// </summary>
        public static double OpacityFor(bool isApplying) => isApplying ? 0.0 : 1.0;

        /// <summary>
        /// Returns whether the overlay takes pointer input.
        /// Only an interactive overlay whose setting is not being applied takes input.
        /// </summary>
        public static bool HitTestable(bool isInteractive, bool isApplying) => isInteractive && !isApplying;

        /// <summary>
        /// Returns the UI Automation view for the overlay.
        /// Content view normally; Raw view while the setting is being applied and the badge is hidden.
        /// </summary>
        public static global::Microsoft.UI.Xaml.Automation.Peers.AccessibilityView AccessibilityViewFor(bool isApplying) => isApplying
            ? global::Microsoft.UI.Xaml.Automation.Peers.AccessibilityView.Raw
            : global::Microsoft.UI.Xaml.Automation.Peers.AccessibilityView.Content;
    }
}
