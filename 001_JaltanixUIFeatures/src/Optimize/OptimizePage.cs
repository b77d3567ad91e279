using Microsoft.Extensions.DependencyInjection;
using Jaltanix.UI.Features.Common.Controls;
using Jaltanix.UI.Features.Common.Interfaces;
using Jaltanix.UI.Features.Optimize.ViewModels;

namespace Jaltanix.UI.Features.Optimize;

public sealed partial class OptimizePage : SectionPage
{
    private readonly CatalogSettingsView _settings;

    public OptimizeViewModel ViewModel { get; }

    protected override ISectionPageViewModel PageViewModel => ViewModel;

    public OptimizePage()
    {
        ViewModel = App.Services.GetRequiredService<OptimizeViewModel>();
        _settings = new CatalogSettingsView(ViewModel);
        var shell = new SectionPageShell { Title = ViewModel.PageTitle, Subtitle = ViewModel.PageDescription, IconGlyph = "\uE945", PageContent = _settings };
        Content = shell;
        InitializeSectionPage(shell);
    }

    public override async Task WhenReadyAsync()
    {
        await base.WhenReadyAsync();
        await _settings.WhenShownAsync();
    }
}
