// Stand-in for CommunityToolkit.WinUI's SortDescription and SortDirection, which no registry here serves: only the members Jaltanix calls.
namespace CommunityToolkit.WinUI.Collections;

/// <summary>One sort key of an AdvancedCollectionView: a property of the items and its direction.</summary>
public sealed record SortDescription(string PropertyName, SortDirection Direction);

public enum SortDirection
{
    Ascending,
    Descending,
}
