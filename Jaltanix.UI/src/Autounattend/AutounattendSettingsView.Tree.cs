/*
 * Builds a two-row grid: heading, description and included cards sized to content, then the
 * settings list filling the remaining height.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Jaltanix.UI.Features.Common.Controls;

namespace Jaltanix.UI.Features.Autounattend;

/// <summary>The tree of AutounattendSettingsView.xaml, built in code; the cards of what the answer file includes sit under their heading.</summary>
public sealed partial class AutounattendSettingsView
{
    private SettingsListView SettingsList;

    /// <summary>
    /// HasNoSearchResults binds through a second CodeBindings on the view itself, since it is the
    /// view's property and not the view model's.
    /// </summary>
    private void InitializeComponent()
    {
        var b = new CodeBindings(() => ViewModel);
        var root = new Grid();
        root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        root.Children.Add(new StackPanel { Children = { b.Text("IncludedTitle"), b.Text("IncludedDescription"), new IncludedFromFeaturesView() } });

        SettingsList = new SettingsListView { ScrollMemoryKey = "Autounattend" };
        Grid.SetRow(SettingsList, 1);
        b.Set(SettingsList, SettingsListView.IsLoadingProperty, "IsLoading");
        new CodeBindings(() => this).Set(SettingsList, SettingsListView.HasNoSearchResultsProperty, nameof(HasNoSearchResults));
        root.Children.Add(SettingsList);

        Content = root;
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
    }
}
