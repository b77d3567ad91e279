namespace Jaltanix.UI.Features.WimUtil.Controls
{
    /// <summary>
    /// WizardActionCardView.
    /// </summary>
    public sealed partial class WizardActionCardView : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        /// <summary>
        /// Card Property
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty CardProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            "Card",
            typeof(global::Jaltanix.UI.Features.WimUtil.Models.WizardActionCard),
            typeof(global::Jaltanix.UI.Features.WimUtil.Controls.WizardActionCardView),
            new global::Microsoft.UI.Xaml.PropertyMetadata(null));

        /// <summary>
        /// Icon Property
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty IconProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            "Icon",
            typeof(global::FluentIcons.Common.Icon),
            typeof(global::Jaltanix.UI.Features.WimUtil.Controls.WizardActionCardView),
            new global::Microsoft.UI.Xaml.PropertyMetadata(global::FluentIcons.Common.Icon.Settings));

        /// <summary>
        /// Card is the single source for the XAML bindings. They are all OneWay x:Bind, so
        /// replacing the Card object refreshes title, description, enabled state, tooltip, button
        /// and status icons together.
        /// </summary>
        public global::Jaltanix.UI.Features.WimUtil.Models.WizardActionCard Card
        {
            get => (global::Jaltanix.UI.Features.WimUtil.Models.WizardActionCard)GetValue(CardProperty);
            set => SetValue(CardProperty, value);
        }

        /// <summary>
        /// Icon is set on the view, not taken from Card. The header icon can differ per placement
        /// without changing the card model. Its default is Icon.Settings, from the registration
        /// metadata.
        /// </summary>
        public global::FluentIcons.Common.Icon Icon
        {
            get => (global::FluentIcons.Common.Icon)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public WizardActionCardView()
        {
            InitializeComponent();
            // Set after InitializeComponent so it applies to the constructed control. The
            // SettingsCard binds to this CornerRadius, so setting it on the view from outside
            // still overrides it.
            CornerRadius = new global::Microsoft.UI.Xaml.CornerRadius(4);
        }
    }
}
