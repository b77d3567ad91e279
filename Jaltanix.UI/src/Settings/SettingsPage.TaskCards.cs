/*
 * Builds settings cards in code whose controls each bind one-way to a property of the row object
 * set as their DataContext. CreateToolCard and CreateTaskCard assemble the controls from
 * CreatePill and CreateButton, and those set their bindings through BindRow. The tool card keeps
 * its rarer actions in a drop-down menu. One shared converter turns boolean row flags into
 * Visibility, so a control shows only while its flag is true.
 */
using System;
using CommunityToolkit.WinUI.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace Jaltanix.UI.Features.Settings
{
    public sealed partial class SettingsPage : Page
    {
        /// <summary>
        /// The converter holds no state, so this single instance serves every binding on every
        /// card.
        /// </summary>
        private static readonly IValueConverter VisibleWhenTrue = new VisibleWhenTrueConverter();

        /// <summary>
        /// Status pills come in pairs bound to separate flags, so which pill of a pair shows
        /// depends entirely on the row's values. No header or description is bound here, unlike the
        /// task card.
        /// </summary>
        private static SettingsCard CreateToolCard()
        {
            var card = new SettingsCard();

            var content = new StackPanel { Orientation = Orientation.Horizontal };
            content.Children.Add(CreatePill("ActivePill", "Active", "TaskStatus"));
            content.Children.Add(CreatePill("InactivePill", "Inactive", "TaskStatus"));
            content.Children.Add(CreatePill("ScriptPresentPill", "ShowScriptPresent", "ScriptStatus"));
            content.Children.Add(CreatePill("ScriptMissingPill", "ShowScriptMissing", "ScriptStatus"));
            // passRow is false, so the Stop command runs with no parameter.
            content.Children.Add(CreateButton("ToolStopButton", "CanStop", "StopText", "Stop", false));
            content.Children.Add(CreateTaskActionsButton());

            card.Content = content;
            return card;
        }

        /// <summary>
        /// The task's own actions in one menu, shown when any applies. The menu opens in a popup
        /// outside the card's tree, so its buttons are handed the card's row.
        /// </summary>
        private static DropDownButton CreateTaskActionsButton()
        {
            var actions = new StackPanel();
            actions.Children.Add(CreateButton("ToolToggleButton", "CanToggle", "ToggleText", "Toggle", false));
            actions.Children.Add(CreateButton("ToolRepairButton", "CanRepair", "RepairText", "Repair", false));
            actions.Children.Add(CreateButton("ToolRemoveButton", "CanRemove", "RemoveText", "Remove", false));
            var flyout = new Flyout { Content = actions };
            // The cast holds because every child was made by CreateButton. Each click also closes
            // the flyout, so the menu disappears once an action's command is invoked.
            foreach (Button action in actions.Children)
                action.Click += (_, _) => flyout.Hide();

            var menu = new DropDownButton { Name = "BackgroundTaskActionsButton", Flyout = flyout };
            BindRow(menu, UIElement.VisibilityProperty, "HasTaskActions", VisibleWhenTrue);
            BindRow(menu, ContentControl.ContentProperty, "ActionsText");
            // The row is copied again on every DataContext change, so the action buttons follow
            // the menu to whatever row it now shows.
            menu.DataContextChanged += (sender, _) => actions.DataContext = sender.DataContext;
            return menu;
        }

        private static SettingsCard CreateTaskCard()
        {
            var card = new SettingsCard();
            BindRow(card, SettingsCard.HeaderProperty, "Title");
            BindRow(card, SettingsCard.DescriptionProperty, "Detail");
            BindRow(card, UIElement.OpacityProperty, "Opacity");

            var actions = new StackPanel { Orientation = Orientation.Horizontal };
            // Only the primary button passes the row as its CommandParameter, so its command can
            // tell which task was clicked.
            actions.Children.Add(CreateButton("TaskPrimaryButton", "HasPrimary", "PrimaryText", "Primary", true));
            actions.Children.Add(CreateButton("TaskSecondaryButton", "HasSecondary", "SecondaryText", "Secondary", false));

            card.Content = actions;
            return card;
        }

        /// <summary>
        /// Visibility, caption and command all come from paths on the row.
        /// </summary>
        private static Button CreateButton(string name, string shownWhen, string textPath, string commandPath, bool passRow)
        {
            var button = new Button { Name = name };
            BindRow(button, UIElement.VisibilityProperty, shownWhen, VisibleWhenTrue);
            BindRow(button, ContentControl.ContentProperty, textPath);
            BindRow(button, Microsoft.UI.Xaml.Controls.Primitives.ButtonBase.CommandProperty, commandPath);
            if (passRow)
            {
                // A binding without a Path resolves to the DataContext itself, so the parameter is
                // the whole row object.
                BindRow(button, Microsoft.UI.Xaml.Controls.Primitives.ButtonBase.CommandParameterProperty, null);
            }
            return button;
        }

        private static Border CreatePill(string name, string shownWhen, string textPath)
        {
            var text = new TextBlock();
            BindRow(text, TextBlock.TextProperty, textPath);

            var pill = new Border { Name = name, Child = text };
            BindRow(pill, UIElement.VisibilityProperty, shownWhen, VisibleWhenTrue);
            return pill;
        }

        /// <summary>
        /// No Source is set, so the binding reads from the element's DataContext. OneWay means
        /// values flow only from the row into the control.
        /// </summary>
        private static void BindRow(FrameworkElement element, DependencyProperty property, string? path, IValueConverter? converter = null)
        {
            var binding = new Binding { Mode = BindingMode.OneWay, Converter = converter };
            if (path is not null)
            {
                binding.Path = new PropertyPath(path);
            }
            element.SetBinding(property, binding);
        }

        private sealed class VisibleWhenTrueConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, string language)
            {
                // Only a boxed true gives Visible. Null, false or a non-boolean value such as the
                // string "true" gives Collapsed.
                return value is true ? Visibility.Visible : Visibility.Collapsed;
            }

            public object ConvertBack(object value, Type targetType, object parameter, string language)
            {
                // Maps Visible back to true, and Collapsed or any other value to false.
                return value is Visibility visibility && visibility == Visibility.Visible;
            }
        }
    }
}
