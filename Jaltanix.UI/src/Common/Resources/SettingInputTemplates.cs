/*
 * Resource dictionary whose code-behind loads its XAML content and forwards option-delete events
 * raised by SettingComboBox controls to the power optimizations view model's delete command.
 */
namespace Jaltanix.UI.Features.Common.Resources
{
    public sealed partial class SettingInputTemplates : global::Microsoft.UI.Xaml.ResourceDictionary
    {
        public SettingInputTemplates()
        {
            // Loads the dictionary's XAML content; it must run in the constructor before any of
            // its resources are used.
            InitializeComponent();
        }

        // Routes delete requests from an embedded SettingComboBox to the VM's
        // DeletePowerPlanCommand. Only acts on Power Plan cards.
        private void OnOptionDeleteRequested(
            object sender,
            global::Jaltanix.Core.Features.Common.Catalog.DynamicOption option)
        {
            // Other senders, combo boxes without a Setting, and settings owned by other view
            // models all fall through with no action.
            if (sender is global::Jaltanix.UI.Features.Common.Controls.SettingComboBox comboBox
                && comboBox.Setting is { } setting
                && setting.ParentFeatureViewModel
                    is global::Jaltanix.UI.Features.Optimize.ViewModels.PowerOptimizationsViewModel power)
            {
                power.DeletePowerPlanCommand.Execute(option);
            }
        }
    }
}
