/*
 * Builds a dialog for choosing install scope, architecture and interactive mode, either as global
 * defaults (no app name) or for one app. Build creates the controls and keeps them in fields.
 * ExtractResult reads those fields after the dialog closes, so it must run on the same instance
 * after Build. In the per-app form, a switch lets the app follow the defaults: while it is on, the
 * controls show the defaults and are locked, and the app's own choice is held aside to restore
 * when the switch goes off.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.UI.Features.Common.Dialogs;

/// <summary>
/// Each Build call replaces the stored controls, so an instance tracks the last dialog it built.
/// </summary>
internal class InstallOptionsDialogBuilder
{
    private readonly ILocalizationService _localization;
    private ToggleSwitch? _followDefaultsSwitch;
    private ComboBox? _scopeBox;
    private ComboBox? _architectureBox;
    private CheckBox? _interactiveBox;

    public InstallOptionsDialogBuilder(ILocalizationService localization)
    {
        _localization = localization;
    }

    public ContentDialog Build(string? appName, InstallOptionsChoice current, InstallOptions defaults)
    {
        var dialog = new ContentDialog
        {
            Title = appName == null
                ? _localization.GetString("InstallOptions_Title")
                : _localization.GetString("InstallOptions_Title_App", appName),
            PrimaryButtonText = _localization.GetString("Button_OK"),
            CloseButtonText = _localization.GetString("Button_Cancel"),
            DefaultButton = ContentDialogButton.Primary
        };

        // Item positions are the enum values, because Show and Read cast directly between
        // SelectedIndex and InstallScope or InstallArchitecture, so the item order must follow the
        // enum order.
        _scopeBox = OptionBox(
            _localization.GetString("InstallOptions_Scope_Label"),
            _localization.GetString("InstallOptions_Scope_Default"),
            _localization.GetString("InstallOptions_Scope_User"),
            _localization.GetString("InstallOptions_Scope_Machine"));
        _architectureBox = OptionBox(
            _localization.GetString("InstallOptions_Architecture_Label"),
            _localization.GetString("InstallOptions_Architecture_Default"),
            _localization.GetString("InstallOptions_Architecture_X64"),
            _localization.GetString("InstallOptions_Architecture_X86"),
            _localization.GetString("InstallOptions_Architecture_Arm64"));
        _interactiveBox = new CheckBox { Content = _localization.GetString("InstallOptions_Interactive") };

        // If the current choice follows the defaults, the defaults are shown read-only; otherwise
        // the app's own options are shown and can be edited.
        Show(current.FollowsDefaults ? defaults : current.Options);
        SetEditable(!current.FollowsDefaults);

        var panel = new StackPanel { Spacing = 12, MinWidth = 360 };

        if (appName != null)
        {
            var followSwitch = new ToggleSwitch
            {
                Header = _localization.GetString("InstallOptions_FollowDefaults"),
                OnContent = _localization.GetString("Common_On"),
                OffContent = _localization.GetString("Common_Off"),
                IsOn = current.FollowsDefaults
            };
            // own starts as the saved per-app options, so turning the switch off restores them
            // even when the dialog opened in follow-defaults mode.
            var own = current.Options;
            followSwitch.Toggled += (_, _) =>
            {
                if (followSwitch.IsOn)
                {
                    // The edits are captured before the defaults overwrite the controls, so
                    // turning the switch off again brings the user's edits back.
                    own = Read();
                    Show(defaults);
                }
                else
                {
                    Show(own);
                }
                SetEditable(!followSwitch.IsOn);
            };
            _followDefaultsSwitch = followSwitch;
            panel.Children.Add(followSwitch);
        }

        panel.Children.Add(new TextBlock
        {
            Text = _localization.GetString(appName == null ? "InstallOptions_Description_Defaults" : "InstallOptions_Description_App"),
            TextWrapping = TextWrapping.Wrap
        });
        panel.Children.Add(_scopeBox);
        panel.Children.Add(_architectureBox);
        panel.Children.Add(_interactiveBox);
        panel.Children.Add(new TextBlock
        {
            Text = _localization.GetString("InstallOptions_Note"),
            TextWrapping = TextWrapping.Wrap,
            FontSize = 12,
            Opacity = 0.7
        });

        dialog.Content = panel;
        return dialog;
    }

    /// <summary>
    /// Cancel or closing the dialog gives null. On OK, the options are read from the controls,
    /// which hold the defaults while following them. Without a switch (the defaults dialog),
    /// FollowsDefaults is false.
    /// </summary>
    public InstallOptionsChoice? ExtractResult(ContentDialogResult result)
    {
        if (result != ContentDialogResult.Primary)
        {
            return null;
        }

        return new InstallOptionsChoice(_followDefaultsSwitch?.IsOn ?? false, Read());
    }

    private InstallOptions Read() => new()
    {
        Scope = (InstallScope)(_scopeBox?.SelectedIndex ?? 0),
        Architecture = (InstallArchitecture)(_architectureBox?.SelectedIndex ?? 0),
        Interactive = _interactiveBox?.IsChecked ?? false
    };

    private void Show(InstallOptions options)
    {
        if (_scopeBox != null)
        {
            _scopeBox.SelectedIndex = (int)options.Scope;
        }
        if (_architectureBox != null)
        {
            _architectureBox.SelectedIndex = (int)options.Architecture;
        }
        if (_interactiveBox != null)
        {
            _interactiveBox.IsChecked = options.Interactive;
        }
    }

    private void SetEditable(bool editable)
    {
        if (_scopeBox != null)
        {
            _scopeBox.IsEnabled = editable;
        }
        if (_architectureBox != null)
        {
            _architectureBox.IsEnabled = editable;
        }
        if (_interactiveBox != null)
        {
            _interactiveBox.IsEnabled = editable;
        }
    }

    /// <summary>
    /// Items are plain strings, and selection is tracked by index, not by value.
    /// </summary>
    private static ComboBox OptionBox(string header, params string[] items)
    {
        return new ComboBox { Header = header, ItemsSource = items, HorizontalAlignment = HorizontalAlignment.Stretch };
    }
}
