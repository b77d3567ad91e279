/*
 * Builds the settings list in code: a header, a no-results text and a show-all link above grouped
 * setting cards, a Ctrl+Alt+T accelerator, and a loading rocket drawn beneath the list.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using global::Windows.System;
using Jaltanix.UI.Features.Common.Resources;
using Jaltanix.UI.Features.Common.TemplateSelectors;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>The tree of SettingsListView.xaml, built in code.</summary>
public sealed partial class SettingsListView
{
    private RocketLoader LoadingRocket;
    private ListView SettingsListViewControl;

    private void InitializeComponent()
    {
        var b = new CodeBindings(() => this);

        LoadingRocket = new RocketLoader { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };

        var header = new ContentPresenter();
        b.Set(header, ContentPresenter.ContentProperty, "Header");
        var noResultsMessage = b.Text("NoResultsText");
        b.Load(noResultsMessage, "HasNoSearchResults");
        var showAllLink = new HyperlinkButton();
        b.Load(showAllLink, "IsShowAllVisible");
        b.Set(showAllLink, ContentControl.ContentProperty, "ShowAllText");
        b.Set(showAllLink, ButtonBase.CommandProperty, "ShowAllCommand");

        var technicalDetails = new KeyboardAccelerator { Key = VirtualKey.T, Modifiers = VirtualKeyModifiers.Control | VirtualKeyModifiers.Menu };
        technicalDetails.Invoked += TechnicalDetailsAccelerator_Invoked;

        // Each setting as a card under its group's heading.
        var templates = new SettingTemplates();
        SettingsListViewControl = new ListView
        {
            Header = new StackPanel { Children = { header, noResultsMessage, showAllLink } },
            ItemTemplateSelector = new SettingItemTemplateSelector
            {
                ItemTemplate = (DataTemplate)templates["SettingItemTemplate"],
                ListTemplate = (DataTemplate)templates["ListFieldSettingTemplate"],
            },
            ItemContainerStyle = new Style(typeof(ListViewItem)) { Setters = { new Setter(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch) } },
        };
        SettingsListViewControl.GroupStyle.Add(new GroupStyle { HeaderTemplate = (DataTemplate)templates["SettingsGroupHeaderTemplate"] });
        SettingsListViewControl.KeyboardAccelerators.Add(technicalDetails);

        Content = new Grid { Children = { LoadingRocket, SettingsListViewControl } };
    }
}
