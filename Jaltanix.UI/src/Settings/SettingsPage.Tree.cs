/*
 * Builds the settings page's visual tree in code, binding most texts, option lists and selections
 * by property path to one SettingsViewModel. The helpers create labels, cards and combo-box option
 * cards, and all of them go through Bind, which uses the view model as the binding source. The
 * restore-point button's visibility is set directly and refreshed from a PropertyChanged handler.
 */
using CommunityToolkit.WinUI.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Jaltanix.UI.Features.Common.Controls;
using Jaltanix.UI.Features.Common.Helpers;
using Jaltanix.UI.Features.Settings.ViewModels;

namespace Jaltanix.UI.Features.Settings;

public sealed partial class SettingsPage : Page
{
    public SettingsViewModel ViewModel { get; }

    public SettingsPage()
    {
        // Must be assigned before InitializeComponent, because every binding uses ViewModel as its
        // source.
        ViewModel = new SettingsViewModel();
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        var root = new StackPanel();

        var pageHeader = new PageHeader();
        Bind(pageHeader, PageHeader.TitleProperty, nameof(SettingsViewModel.PageTitle));
        Bind(pageHeader, PageHeader.DescriptionProperty, nameof(SettingsViewModel.PageDescription));
        root.Children.Add(pageHeader);

        // General
        root.Children.Add(CreateLabel(nameof(SettingsViewModel.GeneralLabel)));
        root.Children.Add(CreateOptionCard(nameof(SettingsViewModel.LanguageHeader), nameof(SettingsViewModel.LanguageDescription), nameof(SettingsViewModel.Languages), nameof(SettingsViewModel.SelectedLanguageOption)));
        root.Children.Add(CreateOptionCard(nameof(SettingsViewModel.ThemeHeader), nameof(SettingsViewModel.ThemeDescription), nameof(SettingsViewModel.Themes), nameof(SettingsViewModel.SelectedThemeOption)));

        // System protection
        root.Children.Add(CreateLabel(nameof(SettingsViewModel.SystemProtectionLabel)));
        var systemProtectionCard = CreateCard(nameof(SettingsViewModel.SystemProtectionHeader), nameof(SettingsViewModel.SystemProtectionDescription));
        var createRestorePointButton = new Button { Name = "CreateRestorePointButton" };
        Bind(createRestorePointButton, ContentControl.ContentProperty, nameof(SettingsViewModel.CreateRestorePointButtonText));
        Bind(createRestorePointButton, ButtonBase.CommandProperty, nameof(SettingsViewModel.CreateRestorePointCommand), BindingMode.OneTime);
        UpdateCreateRestorePointButton(createRestorePointButton);
        ViewModel.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(SettingsViewModel.IsCreatingRestorePoint))
            {
                UpdateCreateRestorePointButton(createRestorePointButton);
            }
        };
        systemProtectionCard.Content = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Children = { CreateBusyRing("RestorePointRing", nameof(SettingsViewModel.IsCreatingRestorePoint)), createRestorePointButton },
        };
        root.Children.Add(systemProtectionCard);

        // Background
        root.Children.Add(CreateLabel(nameof(SettingsViewModel.BackgroundLabel)));
        var trayExpander = new SettingsExpander();
        Bind(trayExpander, SettingsExpander.HeaderProperty, nameof(SettingsViewModel.TrayHeader));
        Bind(trayExpander, SettingsExpander.DescriptionProperty, nameof(SettingsViewModel.TrayDescription));
        trayExpander.ItemsSource = CreateTrayCards();
        root.Children.Add(trayExpander);

        root.Children.Add(CreateOptionCard(nameof(SettingsViewModel.UpdateCheckHeader), nameof(SettingsViewModel.UpdateCheckDescription), nameof(SettingsViewModel.UpdateCheckOptions), nameof(SettingsViewModel.SelectedUpdateCheckOption)));
        root.Children.Add(CreateOptionCard(nameof(SettingsViewModel.UpdateActionHeader), nameof(SettingsViewModel.UpdateActionDescription), nameof(SettingsViewModel.UpdateActionOptions), nameof(SettingsViewModel.SelectedUpdateActionOption)));
        root.Children.Add(CreateOptionCard(nameof(SettingsViewModel.JaltanixUpdateActionHeader), nameof(SettingsViewModel.JaltanixUpdateActionDescription), nameof(SettingsViewModel.JaltanixUpdateActionOptions), nameof(SettingsViewModel.SelectedJaltanixUpdateActionOption)));
        root.Children.Add(CreateLabel(nameof(SettingsViewModel.BackgroundTasksLabel)));
        root.Children.Add(CreateKeepRemovedExpander());

        // Configs and profiles
        root.Children.Add(CreateLabel(nameof(SettingsViewModel.ConfigsProfilesLabel)));
        root.Children.Add(WithContent(CreateCard(nameof(SettingsViewModel.ConfigFileHeader), nameof(SettingsViewModel.ConfigFileDescription)), CreateConfigButtons()));

        var profilesExpander = new SettingsExpander();
        Bind(profilesExpander, SettingsExpander.HeaderProperty, nameof(SettingsViewModel.ProfilesHeader));
        Bind(profilesExpander, SettingsExpander.DescriptionProperty, nameof(SettingsViewModel.ProfilesDescription));
        Bind(profilesExpander, SettingsExpander.ItemsSourceProperty, nameof(SettingsViewModel.Profiles), BindingMode.OneTime);
        profilesExpander.ItemTemplate = ProfileRowTemplate;
        root.Children.Add(profilesExpander);
        root.Children.Add(WithContent(CreateCard(nameof(SettingsViewModel.SaveProfileHeader), nameof(SettingsViewModel.SaveProfileDescription)), CreateProfileButtons()));

        var reapplyCard = CreateCard(nameof(SettingsViewModel.ReapplyHeader), nameof(SettingsViewModel.ReapplyDescription));
        var reapplyToggle = new ToggleSwitch();
        Bind(reapplyToggle, AutomationProperties.NameProperty, nameof(SettingsViewModel.ReapplyHeader));
        Bind(reapplyToggle, ToggleSwitch.IsOnProperty, nameof(SettingsViewModel.ReapplyAtSignIn), BindingMode.TwoWay);
        Bind(reapplyToggle, Control.IsEnabledProperty, nameof(SettingsViewModel.CanReapplyAtSignIn));
        reapplyCard.Content = reapplyToggle;
        root.Children.Add(reapplyCard);

        var reapplyInfoBar = new InfoBar();
        Bind(reapplyInfoBar, InfoBar.IsOpenProperty, nameof(SettingsViewModel.ReapplyAtSignIn));
        Bind(reapplyInfoBar, InfoBar.MessageProperty, nameof(SettingsViewModel.ReapplyWarning));
        root.Children.Add(reapplyInfoBar);

        Content = new ScrollViewer { Content = root };
    }

    private void UpdateCreateRestorePointButton(Button button)
    {
        button.Visibility = LoadWhen.Not(ViewModel.IsCreatingRestorePoint) ? Visibility.Visible : Visibility.Collapsed;
    }

    private TextBlock CreateLabel(string textPath)
    {
        var label = new TextBlock();
        Bind(label, TextBlock.TextProperty, textPath);
        return label;
    }

    private SettingsCard CreateCard(string headerPath, string descriptionPath)
    {
        var card = new SettingsCard();
        Bind(card, SettingsCard.HeaderProperty, headerPath);
        Bind(card, SettingsCard.DescriptionProperty, descriptionPath);
        return card;
    }

    private SettingsCard CreateOptionCard(string headerPath, string descriptionPath, string optionsPath, string selectedPath)
    {
        var card = CreateCard(headerPath, descriptionPath);
        // Option items must expose a DisplayText property for their text to show.
        var options = new ComboBox { DisplayMemberPath = "DisplayText" };
        Bind(options, AutomationProperties.NameProperty, headerPath);
        // OneTime reads the list once, so replacing the collection later leaves the combo box
        // unchanged.
        Bind(options, ItemsControl.ItemsSourceProperty, optionsPath, BindingMode.OneTime);
        Bind(options, Selector.SelectedItemProperty, selectedPath, BindingMode.TwoWay);
        card.Content = options;
        return card;
    }

    /// <summary>
    /// Default OneWay carries view-model changes to the control, never back.
    /// </summary>
    private void Bind(DependencyObject target, DependencyProperty property, string path, BindingMode mode = BindingMode.OneWay)
    {
        BindingOperations.SetBinding(target, property, new Binding
        {
            Source = ViewModel,
            Path = new PropertyPath(path),
            Mode = mode
        });
    }
}
