using System;
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml;
using Jaltanix.UI.Features.Common.ViewModels;
using Jaltanix.UI.Features.Optimize.ViewModels;

namespace Jaltanix.UI.Features.Autounattend.ViewModels;

/// <summary>
/// An independent Included-Items card for a feature with an expandable list of
/// installers: the header label, an expand toggle, and the list of names behind it.
/// </summary>
public partial class IncludedAppsCardViewModel : IncludedCardViewModel
{
    internal const int PreviewNames = 3;

    private string _seeList = string.Empty;
    private string _hideList = string.Empty;

    public IncludedAppsCardViewModel(
        string pageTag,
        string featureId,
        string iconResourceKey,
        Action<string, string> openPage)
        : base(pageTag, featureId, iconResourceKey, openPage)
    {
    }

    /// <summary>The full, comma separated list of installer names.</summary>
    [ObservableProperty]
    public partial string Names { get; private set; } = string.Empty;

    /// <summary>Whether there is a list to expand at all.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(
        nameof(ShowsList),
        nameof(CornerRadius),
        nameof(ListCornerRadius))]
    public partial bool HasList { get; private set; }

    /// <summary>Whether the list is currently expanded.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(
        nameof(ShowsList),
        nameof(CornerRadius),
        nameof(ListCornerRadius))]
    public partial bool IsListOpen { get; private set; }

    /// <summary>The toggle caption for showing or hiding the list.</summary>
    [ObservableProperty]
    public partial string ListToggleLabel { get; private set; } = string.Empty;

    /// <summary>Whether the list body is showing.</summary>
    public bool ShowsList => HasList && IsListOpen;

    /// <summary>
    /// The header is the card's top corners. While anything hangs below it, its
    /// bottom corners are square, so the rows and the card read as one piece.
    /// </summary>
    public CornerRadius CornerRadius =>
        HasChildren
            ? new CornerRadius(4, 4, 0, 0)
            : new CornerRadius(4);

    /// <summary>
    /// Everything down here is square until it ends, where it is rounded.
    /// </summary>
    public CornerRadius ListCornerRadius =>
        ListIsLast
            ? new CornerRadius(0, 0, 4, 4)
            : new CornerRadius(0);

    /// <summary>
    /// What, if anything, hangs below the header. Overridden where there is more
    /// than the expandable list.
    /// </summary>
    protected virtual bool HasChildren => ShowsList;

    /// <summary>
    /// Whether the expandable list is what the card ends at. Overridden where it
    /// is not.
    /// </summary>
    protected virtual bool ListIsLast => true;

    /// <summary>
    /// Raises ShowsList and both corner radii through IsListOpen's notifications, so the header and
    /// list corners follow the toggle.
    /// </summary>
    public void ToggleList() => IsListOpen = !IsListOpen;

    internal void ShowNames(
        IReadOnlyList<string> names,
        string seeList,
        string hideList)
    {
        // Kept so the caption can be swapped on each toggle without the caller passing the
        // captions again.
        _seeList = seeList;
        _hideList = hideList;
        Names = string.Join(", ", names);
        // The list only becomes expandable past three names; with three or fewer, Names already
        // shows them all, so HasList stays false and ShowsList stays false even if IsListOpen is
        // true.
        HasList = names.Count > PreviewNames;
        // Set here as well as in OnIsListOpenChanged, because that handler only runs when
        // IsListOpen changes, so new captions would otherwise not show until the next toggle.
        ListToggleLabel = IsListOpen ? _hideList : _seeList;
    }

    /// <summary>
    /// Runs only when IsListOpen really changes; before the first ShowNames both captions are
    /// empty.
    /// </summary>
    partial void OnIsListOpenChanged(bool value) =>
        ListToggleLabel = value ? _hideList : _seeList;
}
