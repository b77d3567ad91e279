using Jaltanix.UI.Features.Common.Controls;
using Jaltanix.UI.Features.Common.Interfaces;
using Jaltanix.UI.Features.Optimize.ViewModels;

namespace Jaltanix.UI.Features.Optimize;

/// <summary>
/// A page of catalog settings (Optimize, Customize): the view model's sections in the page shell.
/// Each page is a type of its own, because the frame navigates to a page by its type.
/// </summary>
public abstract partial class CatalogSectionPage : SectionPage
{
    private readonly CatalogSettingsView _settings;

    protected CatalogSectionPage(CatalogPageViewModel viewModel, string iconGlyph)
    {
        PageViewModel = viewModel;
        _settings = new CatalogSettingsView(viewModel);
        var shell = new SectionPageShell { Title = viewModel.PageTitle, Subtitle = viewModel.PageDescription, IconGlyph = iconGlyph, PageContent = _settings };
        Content = shell;
        InitializeSectionPage(shell);
    }

    protected override ISectionPageViewModel PageViewModel { get; }

    public override async Task WhenReadyAsync()
    {
        await base.WhenReadyAsync();
        await _settings.WhenShownAsync();
    }
}
