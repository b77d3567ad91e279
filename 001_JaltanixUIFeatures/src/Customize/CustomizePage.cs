using Microsoft.Extensions.DependencyInjection;
using Jaltanix.UI.Features.Common.Controls;
using Jaltanix.UI.Features.Common.Interfaces;
using Jaltanix.UI.Features.Customize.ViewModels;
using Jaltanix.UI.Features.Optimize;

namespace Jaltanix.UI.Features.Customize;

public sealed partial class CustomizePage : SectionPage
{
    private readonly CatalogSettingsView _settings;

    public CustomizeViewModel ViewModel { get; }

    protected override ISectionPageViewModel PageViewModel => ViewModel;

    public CustomizePage()
    {
        ViewModel = App.Services.GetRequiredService<CustomizeViewModel>();
        _settings = new CatalogSettingsView(ViewModel);
        var shell = new SectionPageShell { Title = ViewModel.PageTitle, Subtitle = ViewModel.PageDescription, IconGlyph = "\uE771", PageContent = _settings };
        Content = shell;
        InitializeSectionPage(shell);
    }

    public override async Task WhenReadyAsync()
    {
        await base.WhenReadyAsync();
        await _settings.WhenShownAsync();
    }
}
