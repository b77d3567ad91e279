using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using global::Windows.System;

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

        SettingsListViewControl = new ListView { Header = new StackPanel { Children = { header, noResultsMessage, showAllLink } } };
        SettingsListViewControl.KeyboardAccelerators.Add(technicalDetails);

        Content = new Grid { Children = { LoadingRocket, SettingsListViewControl } };
    }
}
