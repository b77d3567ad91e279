using System;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Jaltanix.UI.Features.Autounattend.ViewModels;

/// <summary>
/// One of the independent cards in the Included Items list. Cards stand alone; they
/// are never nested inside one another.
/// </summary>
public partial class IncludedCardViewModel : ObservableObject
{
    private readonly Action<string, string> _openPage;

    public IncludedCardViewModel(
        string pageTag,
        string featureId,
        string iconResourceKey,
        Action<string, string> openPage)
    {
        PageTag = pageTag;
        FeatureId = featureId;
        IconResourceKey = iconResourceKey;
        _openPage = openPage;
        // Shown as the title until Show supplies the real one.
        Header = "...";
        Description = string.Empty;
        OpenPageLabel = string.Empty;
        // An empty tag collapses the marker slot, so a card shows no marker until ShowTag runs.
        Tag = string.Empty;
    }

    /// <summary>The NavigationViewItem tag of the item the card opens.</summary>
    public string PageTag { get; }

    /// <summary>The feature the card shows.</summary>
    public string FeatureId { get; }

    /// <summary>The icon the card shows.</summary>
    public string IconResourceKey { get; }

    /// <summary>The card's title.</summary>
    [ObservableProperty]
    public partial string Header { get; private set; }

    /// <summary>The card's summary, when the feature has one.</summary>
    [ObservableProperty]
    public partial string Description { get; private set; }

    /// <summary>The caption of the link that opens the item's page.</summary>
    [ObservableProperty]
    public partial string OpenPageLabel { get; private set; }

    /// <summary>
    /// The marker shown on the card. Empty on cards without one, which collapses the slot.
    /// </summary>
    [ObservableProperty]
    public partial string Tag { get; private set; }

    /// <summary>
    /// Passes both the page tag and the feature, so the caller can open the page and point to this
    /// feature on it.
    /// </summary>
    public void OpenPage() => _openPage(PageTag, FeatureId);

    internal void ShowTag(string tag) => Tag = tag;

    internal void Show(string header, string description, string openPageLabel)
    {
        Header = header;
        Description = description;
        OpenPageLabel = openPageLabel;
    }
}
