/*
 * Fills this resource dictionary with one data template per kind of setting input. Each template
 * builds its control in code and binds it to the template's SettingItemViewModel. Most go through
 * Input<T>, which names the template and sets the item once as the control's Setting. Combo boxes
 * also handle option deletion, power settings get a battery column and a plugged-in column, and
 * the check list is parsed from XAML text.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;
using Jaltanix.UI.Features.Common.Controls;
using Jaltanix.UI.Features.Optimize.ViewModels;

namespace Jaltanix.UI.Features.Common.Resources;

/// <summary>The templates of SettingInputTemplates.xaml, built in code; each binds a SettingItemViewModel.</summary>
public sealed partial class SettingInputTemplates
{
    private void InitializeComponent()
    {
        this["ToggleSwitchInputTemplate"] = Input<SettingToggleSwitch>("ToggleSwitch");
        this["CheckBoxInputTemplate"] = Input<SettingCheckBox>("CheckBox");
        this["ComboBoxInputTemplate"] = CodeTemplateHost.Create("SettingInputTemplates.ComboBox", () =>
        {
            var comboBox = BoundToItem(new SettingComboBox());
            comboBox.DeleteRequested += OnOptionDeleteRequested;
            return comboBox;
        });
        this["NumberBoxInputTemplate"] = Input<SettingNumberBox>("NumberBox");
        this["PowerComboBoxInputTemplate"] = CodeTemplateHost.Create("SettingInputTemplates.PowerComboBox", () => PowerColumns(() => new SettingComboBox(), pinWidth: true));
        this["PowerNumberBoxInputTemplate"] = CodeTemplateHost.Create("SettingInputTemplates.PowerNumberBox", () => PowerColumns(() => new SettingNumberBox(), pinWidth: false));
        this["ActionButtonInputTemplate"] = CodeTemplateHost.Create("SettingInputTemplates.ActionButton", CreateActionButton);
        this["TextBoxInputTemplate"] = Input<SettingTextBox>("TextBox");
        this["CheckListInputTemplate"] = XamlReader.Load(
            "<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\">" +
            "<ItemsControl ItemsSource=\"{Binding CheckItems, Mode=OneTime}\"><ItemsControl.ItemTemplate><DataTemplate>" +
            "<CheckBox Content=\"{Binding Key, Mode=OneTime}\" IsChecked=\"{Binding IsChecked, Mode=TwoWay}\" />" +
            "</DataTemplate></ItemsControl.ItemTemplate></ItemsControl></DataTemplate>");
        this["ListAddButtonInputTemplate"] = CodeTemplateHost.Create("SettingInputTemplates.ListAddButton", () =>
        {
            var button = new Button();
            new CodeBindings().Set(button, ContentControl.ContentProperty, "ListAddLabel");
            button.Click += (_, _) => (button.DataContext as SettingItemViewModel)?.AddRow();
            return button;
        });
        this["TileSelectionInputTemplate"] = Input<SettingTileSelection>("TileSelection");
    }

    /// <summary>
    /// The template is named with the prefix plus the given name, for example
    /// "SettingInputTemplates.TileSelection".
    /// </summary>
    private static DataTemplate Input<T>(string name) where T : SettingBoundControl, new() =>
        CodeTemplateHost.Create("SettingInputTemplates." + name, () => BoundToItem(new T()));

    /// <summary>Setting="{x:Bind}": the control takes the template's item as its setting.</summary>
    private static T BoundToItem<T>(T control) where T : SettingBoundControl
    {
        // No path, so the source is the item itself; OneTime, so the item's later property changes
        // are not pushed through this binding.
        control.SetBinding(SettingBoundControl.SettingProperty, new Binding { Mode = BindingMode.OneTime });
        return control;
    }

    /// <summary>
    /// The on-battery column (shown only with a battery) beside the plugged-in one. Combo boxes pin
    /// both columns to the setting's shared width.
    /// </summary>
    private static StackPanel PowerColumns(Func<SettingBoundControl> create, bool pinWidth)
    {
        var b = new CodeBindings();
        var battery = BoundToItem(create());
        var pluggedIn = BoundToItem(create());

        var batteryColumn = new StackPanel { Children = { b.Text("OnBatteryText"), battery } };
        b.Load(batteryColumn, "HasBattery");
        // Both the battery column and this label load only when the item has a battery, so without
        // one the plugged-in control stands alone with no heading.
        var pluggedInLabel = b.Text("PluggedInText");
        b.Load(pluggedInLabel, "HasBattery");

        var columns = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Children = { batteryColumn, new StackPanel { Children = { pluggedInLabel, pluggedIn } } },
        };
        if (pinWidth)
        {
            CodeBindings.FollowDataContext(columns, changed =>
            {
                // The width is recomputed when the item arrives (changed is null) or when
                // HasBattery changes. Both boxes get the same value, so the two columns line up.
                if (columns.DataContext is SettingItemViewModel item && changed is null or nameof(item.HasBattery))
                {
                    ((SettingComboBox)battery).PinnedWidth = ((SettingComboBox)pluggedIn).PinnedWidth = item.PowerColumnWidth(item.HasBattery);
                }
            });
        }
        return columns;
    }

    private static UIElement CreateActionButton()
    {
        var b = new CodeBindings();
        var actionButton = new Button();
        b.Load(actionButton, "ShowActionButton");
        b.Set(actionButton, ContentControl.ContentProperty, "ActionButtonText");
        b.Set(actionButton, ButtonBase.CommandProperty, "RunActionCommand", mode: BindingMode.OneTime);

        var root = new Grid { Children = { actionButton } };
        // Keeps the button's accessible name in step with its text, refreshed when the item
        // arrives or when ActionButtonText changes.
        CodeBindings.FollowDataContext(root, changed =>
        {
            if (root.DataContext is SettingItemViewModel item && changed is null or nameof(item.ActionButtonText))
            {
                AutomationProperties.SetName(actionButton, item.A11yName(item.ActionButtonText));
            }
        });
        return root;
    }
}
