namespace Jaltanix.UI.Features.Common.Interfaces;

/// <summary>What a section page needs from its view model.</summary>
public interface ISectionPageViewModel
{
    string PageTitle { get; }

    string PageDescription { get; }

    /// <summary>Loads the page's sections; the page is ready once this has completed.</summary>
    Task InitializeAsync();
}
