/*
 * Builds list-field input controls in code: a hidden-text box, a plain text box, and a text box
 * paired with an error message. Each binds to the field in its DataContext: the label once, the
 * text two-way and the enabled state one-way. The error variant also listens to the field's change
 * notifications, so its message shows and hides as the error state changes, and it moves that
 * subscription whenever the DataContext changes.
 */
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;
using Jaltanix.UI.Features.Common.ViewModels;

namespace Jaltanix.UI.Features.Common.Resources;

public sealed partial class SettingTemplates : ResourceDictionary, IComponentConnector
{
    private const string ListFieldErrorName = "ListFieldError";

    /// <summary>
    /// The path is resolved against the target control's DataContext, so each binding follows
    /// whichever field the control is given.
    /// </summary>
    private static Binding CreateBinding(string path, BindingMode mode)
    {
        return new Binding { Path = new PropertyPath(path), Mode = mode };
    }

    /// <summary>
    /// Hidden-text field: labelled, two-way bound to the field text, enabled state follows the field.
    /// </summary>
    private static PasswordBox CreateListPasswordField()
    {
        var passwordBox = new PasswordBox();
        passwordBox.SetBinding(PasswordBox.HeaderProperty, CreateBinding(nameof(ListFieldViewModel.Label), BindingMode.OneTime));
        // The label also becomes the automation name, so assistive technology reads the same text
        // as the visible header.
        passwordBox.SetBinding(AutomationProperties.NameProperty, CreateBinding(nameof(ListFieldViewModel.Label), BindingMode.OneTime));

        var passwordBinding = CreateBinding(nameof(ListFieldViewModel.Text), BindingMode.TwoWay);
        // Writes Text back on every change rather than waiting for focus to leave.
        passwordBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
        passwordBox.SetBinding(PasswordBox.PasswordProperty, passwordBinding);

        passwordBox.SetBinding(Control.IsEnabledProperty, CreateBinding(nameof(ListFieldViewModel.IsEnabled), BindingMode.OneWay));
        return passwordBox;
    }

    /// <summary>
    /// Plain text field: labelled, text written back when focus is lost, enabled state follows the field.
    /// </summary>
    private static TextBox CreateListTextField()
    {
        var textBox = new TextBox();
        textBox.SetBinding(TextBox.HeaderProperty, CreateBinding(nameof(ListFieldViewModel.Label), BindingMode.OneTime));
        textBox.SetBinding(AutomationProperties.NameProperty, CreateBinding(nameof(ListFieldViewModel.Label), BindingMode.OneTime));

        var textBinding = CreateBinding(nameof(ListFieldViewModel.Text), BindingMode.TwoWay);
        // With LostFocus, Text is only updated after the user leaves the box, not on each
        // keystroke.
        textBinding.UpdateSourceTrigger = UpdateSourceTrigger.LostFocus;
        textBox.SetBinding(TextBox.TextProperty, textBinding);

        textBox.SetBinding(Control.IsEnabledProperty, CreateBinding(nameof(ListFieldViewModel.IsEnabled), BindingMode.OneWay));
        return textBox;
    }

    /// <summary>
    /// Text field with a validation message that is only shown while the field has an error.
    /// </summary>
    private static StackPanel CreateListTextFieldWithError()
    {
        var panel = new StackPanel();

        // Starts collapsed so no empty message shows before a DataContext arrives.
        var errorText = new TextBlock
        {
            Name = ListFieldErrorName,
            Visibility = Visibility.Collapsed
        };
        errorText.SetBinding(TextBlock.TextProperty, CreateBinding(nameof(ListFieldViewModel.Error), BindingMode.OneWay));

        panel.Children.Add(CreateListTextField());
        panel.Children.Add(errorText);

        // Shared by both handlers; holds the field currently subscribed to, so it can be detached
        // later.
        ListFieldViewModel trackedField = null;
        PropertyChangedEventHandler onFieldChanged = (sender, e) =>
        {
            // A null or empty property name means all properties changed, so it is treated as a
            // possible HasError change.
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(ListFieldViewModel.HasError))
            {
                UpdateErrorVisibility(errorText, trackedField);
            }
        };

        panel.DataContextChanged += (sender, args) =>
        {
            // Unsubscribing first stops a reused panel from reacting to, and staying attached to,
            // its previous field.
            if (trackedField != null)
            {
                ((INotifyPropertyChanged)trackedField).PropertyChanged -= onFieldChanged;
            }

            trackedField = args.NewValue as ListFieldViewModel;

            if (trackedField != null)
            {
                ((INotifyPropertyChanged)trackedField).PropertyChanged += onFieldChanged;
            }

            // Refreshes at once because the new field may already have an error and send no
            // notification for it; a null DataContext collapses the message.
            UpdateErrorVisibility(errorText, trackedField);
        };

        return panel;
    }

    private static void UpdateErrorVisibility(TextBlock errorText, ListFieldViewModel field)
    {
        // Only visibility is toggled here; the message text stays bound to Error.
        errorText.Visibility = field != null && field.HasError ? Visibility.Visible : Visibility.Collapsed;
    }
}
