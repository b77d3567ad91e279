// Stand-in for CommunityToolkit.WinUI's FindDescendant extensions, which no registry here serves: only the members Jaltanix calls.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;

namespace CommunityToolkit.WinUI;

public static class DependencyObjectExtensions
{
    public static T? FindDescendant<T>(this DependencyObject element)
        where T : DependencyObject => element.FindDescendant<T>(_ => true);

    /// <summary>The first element of type T in the visual tree under element that matches, depth first.</summary>
    public static T? FindDescendant<T>(this DependencyObject element, Func<T, bool> predicate)
        where T : DependencyObject
    {
        for (var i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
        {
            var child = VisualTreeHelper.GetChild(element, i);
            if ((child is T match && predicate(match) ? match : child.FindDescendant(predicate)) is { } found)
            {
                return found;
            }
        }

        return null;
    }
}
