/*
 * Builds the cards that show what the answer file takes over, each bound through CodeBindings to
 * its own card view model. The starting-seed choice comes first, then the Optimize and Customize
 * cards, then installed apps with their names and own-installer cards, and last removed apps with
 * their names. Small helpers make the shared pieces: a header of text and mode tag, a link that
 * opens the card's page, wrapped text and the icon.
 */
using CommunityToolkit.WinUI.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Jaltanix.UI.Features.Autounattend.ViewModels;
using Jaltanix.UI.Features.Common.Controls;
using Jaltanix.UI.Features.Common.Resources;

namespace Jaltanix.UI.Features.Autounattend;

/// <summary>The tree of IncludedFromFeaturesView.xaml, built in code; its templates become one tree per card.</summary>
public sealed partial class IncludedFromFeaturesView
{
    /// <summary>
    /// The installed-apps card view model is read once into installed; its summary, its names, the
    /// installer cards and the add-installer click all use that one instance, and the
    /// stage-on-media box binds two-way so a tick writes back to it.
    /// </summary>
    private void InitializeComponent()
    {
        var b = new CodeBindings(() => ViewModel);
        var seedBox = new ComboBox();
        b.Set(seedBox, ItemsControl.ItemsSourceProperty, "StartSeedOptions");
        b.Set(seedBox, Selector.SelectedIndexProperty, "SelectedSeedIndex");
        seedBox.SelectionChanged += OnStartSeedChanged;
        var startedFrom = new SettingsCard { Content = seedBox };
        b.Load(startedFrom, "ShowsStartedFrom");
        b.Set(startedFrom, SettingsCard.HeaderProperty, "StartedFromHeader");
        b.Set(startedFrom, SettingsCard.DescriptionProperty, "StartedFromDescription");

        var installed = ViewModel.InstalledApps;
        var installedBindings = new CodeBindings(() => installed);
        var addInstaller = new Button();
        installedBindings.Set(addInstaller, ContentControl.ContentProperty, "AddOwnInstallerLabel");
        addInstaller.Click += (_, _) => installed.AddOwnInstaller();
        var ownInstallers = new SettingsCard { Description = Wrapped(installedBindings, "OwnInstallersDescription"), Content = addInstaller };
        installedBindings.Set(ownInstallers, SettingsCard.HeaderProperty, "OwnInstallersName");
        installedBindings.Set(ownInstallers, Control.CornerRadiusProperty, "OwnInstallersCornerRadius");
        var rows = new ItemsControl { ItemTemplate = (DataTemplate)new SettingTemplates()["ListRowTemplate"] };
        installedBindings.Set(rows, ItemsControl.ItemsSourceProperty, "OwnInstallerRows");
        var ownInstallersList = new SettingsCard { Header = rows };
        installedBindings.Load(ownInstallersList, "HasOwnInstallers");
        var stageOnMedia = new CheckBox();
        installedBindings.Set(stageOnMedia, ContentControl.ContentProperty, "StageOnMediaLabel");
        installedBindings.Set(stageOnMedia, ToggleButton.IsCheckedProperty, "StageOnMedia", mode: BindingMode.TwoWay);
        var installerCards = new StackPanel { Spacing = 4, Children = { ownInstallers, ownInstallersList, stageOnMedia } };
        installedBindings.Load(installerCards, "HasInstallerCards");

        Content = new StackPanel
        {
            Spacing = 4,
            Children =
            {
                startedFrom,
                IncludedCard(ViewModel.OptimizeSettings),
                IncludedCard(ViewModel.CustomizeSettings),
                AppsCard(installed),
                AppNames(installed),
                installerCards,
                AppsCard(ViewModel.RemovedApps),
                AppNames(ViewModel.RemovedApps),
            },
        };
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
    }

    /// <summary>IncludedCardTemplate.</summary>
    private static SettingsCard IncludedCard(IncludedCardViewModel card)
    {
        var b = new CodeBindings(() => card);
        var shown = new SettingsCard { Header = Header(b), Content = OpenPageLink(b, card) };
        b.Set(shown, SettingsCard.DescriptionProperty, "Description");
        Icon(b, shown, "FeatureIconColor");
        return shown;
    }

    /// <summary>IncludedAppsCardTemplate.</summary>
    private static SettingsCard AppsCard(IncludedAppsCardViewModel card)
    {
        var b = new CodeBindings(() => card);
        var listToggle = new HyperlinkButton();
        b.Load(listToggle, "HasList");
        b.Set(listToggle, ContentControl.ContentProperty, "ListToggleLabel");
        // Clicking calls ToggleList on the card; the AppNames card built for the same view model
        // binds to its ShowsList.
        listToggle.Click += (_, _) => card.ToggleList();
        var shown = new SettingsCard
        {
            Header = Header(b),
            Description = Wrapped(b, "Description"),
            Content = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4, Children = { listToggle, OpenPageLink(b, card) } },
        };
        b.Set(shown, Control.CornerRadiusProperty, "CornerRadius");
        Icon(b, shown, "FeatureIcon");
        return shown;
    }

    /// <summary>AppNamesTemplate, shown while the card's list is open.</summary>
    private static SettingsCard AppNames(IncludedAppsCardViewModel card)
    {
        var b = new CodeBindings(() => card);
        var names = new SettingsCard { Header = Wrapped(b, "Names") };
        b.Set(names, Control.CornerRadiusProperty, "ListCornerRadius");
        b.Load(names, "ShowsList");
        return names;
    }

    private static StackPanel Header(CodeBindings b)
    {
        var tag = new ModeTag();
        b.Set(tag, ModeTag.TextProperty, "Tag");
        return new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, Children = { b.Text("Header"), tag } };
    }

    private static HyperlinkButton OpenPageLink(CodeBindings b, IncludedCardViewModel card)
    {
        var link = new HyperlinkButton();
        b.Set(link, ContentControl.ContentProperty, "OpenPageLabel");
        link.Click += (_, _) => card.OpenPage();
        return link;
    }

    private static TextBlock Wrapped(CodeBindings b, string path)
    {
        var text = b.Text(path);
        // Wrapping lets long descriptions and name lists grow in height instead of being cut off
        // at the card's width.
        text.TextWrapping = TextWrapping.Wrap;
        return text;
    }

    /// <summary>The header icon, through the app's IconConverter when it has one.</summary>
    private static void Icon(CodeBindings b, SettingsCard card, string kind)
    {
        // Without an IconConverter resource the card gets no header icon; with one, the converter
        // gets the kind as its parameter, FeatureIconColor for the settings cards and FeatureIcon
        // for the app cards.
        if (Application.Current.Resources.TryGetValue("IconConverter", out var found) && found is IValueConverter converter)
            b.Set(card, SettingsCard.HeaderIconProperty, "IconResourceKey",
                CodeBindings.Converter(key => converter.Convert(key, typeof(IconElement), kind, string.Empty)));
    }
}
