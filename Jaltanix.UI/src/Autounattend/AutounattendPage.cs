/*
 * Hosts the autounattend settings page. It resolves its view model from the app's service
 * container and wires the page into the section shell. It also keeps the settings view's
 * no-search-results flag in step with the view model.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Jaltanix.UI.Features.Autounattend.ViewModels;
using Jaltanix.UI.Features.Common.Controls;
using Jaltanix.UI.Features.Common.Interfaces;

namespace Jaltanix.UI.Features.Autounattend;

public sealed partial class AutounattendPage : SectionPage
{
    public AutounattendPageViewModel ViewModel { get; }

    protected override ISectionPageViewModel PageViewModel => ViewModel;

    public AutounattendPage()
    {
        ViewModel = App.Services.GetRequiredService<AutounattendPageViewModel>();
        InitializeComponent();
        InitializeSectionPage(Shell);
        // The one-way binding makes the settings view's HasNoSearchResults follow the view model
        // property whenever it changes.
        SettingsView.SetBinding(AutounattendSettingsView.HasNoSearchResultsProperty,
            new Microsoft.UI.Xaml.Data.Binding { Source = ViewModel, Path = new PropertyPath(nameof(AutounattendPageViewModel.HasNoSearchResults)), Mode = Microsoft.UI.Xaml.Data.BindingMode.OneWay });
    }

    public override async System.Threading.Tasks.Task WhenReadyAsync()
    {
        // The base page becomes ready first and then the settings view, so callers resume only
        // after both have finished.
        await base.WhenReadyAsync();
        await SettingsView.WhenReadyAsync();
    }
}
