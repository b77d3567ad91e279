using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using Jaltanix.UI.Features.Common.Interfaces;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>
/// A page of settings sections. The frame keeps it once built, so coming back to it does not build
/// it again; it is ready once its view model has initialized.
/// </summary>
public abstract partial class SectionPage : Page, IPageReadiness
{
    private Task _initialized = Task.CompletedTask;

    protected SectionPage()
    {
        NavigationCacheMode = NavigationCacheMode.Required;
    }

    protected abstract ISectionPageViewModel PageViewModel { get; }

    /// <summary>Names the shell after the page for screen readers and starts loading the sections.</summary>
    protected void InitializeSectionPage(SectionPageShell shell)
    {
        AutomationProperties.SetName(shell, PageViewModel.PageTitle);
        AutomationProperties.SetHelpText(shell, PageViewModel.PageDescription);
        _initialized = PageViewModel.InitializeAsync();
    }

    public virtual Task WhenReadyAsync() => _initialized;
}
