/*
 * Declares a XAML resource dictionary whose resources load on construction.
 */
namespace Jaltanix.UI.Features.Common.Resources {
    public sealed partial class SettingTemplates : global::Microsoft.UI.Xaml.ResourceDictionary
    {
        public SettingTemplates()
        {
            // Loads the paired XAML markup into this dictionary.
            InitializeComponent();
        }
    }
}
