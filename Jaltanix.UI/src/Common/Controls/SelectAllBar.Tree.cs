/*
 * Lays out four checkboxes in a row, each bound by path on Source to its label, checked state and
 * toggle command. The updates box is also enabled only while Source.HasUpdates holds.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Markup;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>The tree of SelectAllBar.xaml, built in code.</summary>
public sealed partial class SelectAllBar
{
    private CodeBindings Bindings;

    private void InitializeComponent()
    {
        Bindings = new CodeBindings(() => this);
        foreach (string key in new[] { "SelectAllLabelTemplate", "InstalledLabelTemplate", "NotInstalledLabelTemplate", "UpdatesAvailableLabelTemplate" })
        {
            Resources[key] = XamlReader.Load(
                "<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\">" +
                "<StackPanel><TextBlock Text=\"{Binding Mode=OneTime}\" /></StackPanel></DataTemplate>");
        }

        var withUpdates = CreateCheckBox("SelectAllWithUpdatesLabel", "UpdatesAvailableLabelTemplate", "IsAllSelectedWithUpdates", "ToggleSelectAllWithUpdatesCommand");
        Bindings.Set(withUpdates, Control.IsEnabledProperty, "Source.HasUpdates");

        Content = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 16,
            Children =
            {
                CreateCheckBox("SelectAllLabel", "SelectAllLabelTemplate", "IsAllSelected", "ToggleSelectAllCommand"),
                CreateCheckBox("SelectAllInstalledLabel", "InstalledLabelTemplate", "IsAllSelectedInstalled", "ToggleSelectAllInstalledCommand"),
                CreateCheckBox("SelectAllNotInstalledLabel", "NotInstalledLabelTemplate", "IsAllSelectedNotInstalled", "ToggleSelectAllNotInstalledCommand"),
                withUpdates,
            },
        };
    }

    private CheckBox CreateCheckBox(string label, string templateKey, string isChecked, string command)
    {
        // The cast needs the key to exist, which holds because the loop above stores all four
        // templates first.
        var checkBox = new CheckBox { ContentTemplate = (DataTemplate)Resources[templateKey] };
        Bindings.Set(checkBox, ContentControl.ContentProperty, "Source." + label);
        Bindings.Set(checkBox, ToggleButton.IsCheckedProperty, "Source." + isChecked);
        Bindings.Set(checkBox, ButtonBase.CommandProperty, "Source." + command);
        return checkBox;
    }
}
