using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Markup;

namespace Jaltanix.UI.Features.Settings
{
    public sealed partial class SettingsPage
    {
        private const string TemplateNamespaces =
            "xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" " +
            "xmlns:controls=\"using:CommunityToolkit.WinUI.Controls\"";

        private DataTemplate modeRowTemplate;
        private DataTemplate emptyListRowTemplate;
        private DataTemplate folderSafeRowTemplate;
        private DataTemplate folderUnsafeRowTemplate;

        /// <summary>
        /// Template for a ModeRow: a settings card whose combo box picks the mode.
        /// </summary>
        public DataTemplate ModeRowTemplate => modeRowTemplate ??= LoadTemplate(
            "<controls:SettingsCard Header=\"{Binding Vm.ModeHeader, Mode=OneWay}\" " +
            "Description=\"{Binding Vm.ModeDescription, Mode=OneWay}\">" +
            "<ComboBox AutomationProperties.Name=\"{Binding Vm.ModeHeader, Mode=OneWay}\" " +
            "IsEnabled=\"{Binding Enabled, Mode=OneTime}\" " +
            "ItemsSource=\"{Binding Vm.ModeOptions, Mode=OneTime}\" " +
            "SelectedItem=\"{Binding Vm.SelectedModeOption, Mode=TwoWay}\" />" +
            "</controls:SettingsCard>");

        /// <summary>
        /// Template for an EmptyListRow: a notice with an action button.
        /// </summary>
        public DataTemplate EmptyListRowTemplate => emptyListRowTemplate ??= LoadTemplate(
            "<InfoBar IsOpen=\"True\" Message=\"{Binding Message, Mode=OneTime}\">" +
            "<InfoBar.ActionButton>" +
            "<Button Content=\"{Binding ActionText, Mode=OneTime}\" Command=\"{Binding Action, Mode=OneTime}\" />" +
            "</InfoBar.ActionButton>" +
            "</InfoBar>");

        /// <summary>
        /// Template for a FolderSafeRow: a notice without an action.
        /// </summary>
        public DataTemplate FolderSafeRowTemplate => folderSafeRowTemplate ??= LoadTemplate(
            "<InfoBar IsOpen=\"True\" Message=\"{Binding Message, Mode=OneTime}\" />");

        /// <summary>
        /// Template for a FolderUnsafeRow: a notice with a button that makes the folder safe.
        /// </summary>
        public DataTemplate FolderUnsafeRowTemplate => folderUnsafeRowTemplate ??= LoadTemplate(
            "<InfoBar IsOpen=\"True\" Message=\"{Binding Message, Mode=OneTime}\">" +
            "<InfoBar.ActionButton>" +
            "<Button Content=\"{Binding ActionText, Mode=OneTime}\" Command=\"{Binding Action, Mode=OneTime}\" />" +
            "</InfoBar.ActionButton>" +
            "</InfoBar>");

        private static DataTemplate LoadTemplate(string content)
        {
            return (DataTemplate)XamlReader.Load(
                "<DataTemplate " + TemplateNamespaces + ">" + content + "</DataTemplate>");
        }
    }
}
