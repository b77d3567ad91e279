/*
 * Orders app cards by one of three modes, either as sort descriptions on an AdvancedCollectionView
 * or as a LINQ ordering of a plain sequence, with the same keys and directions in both.
 */
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.WinUI.Collections;
using Jaltanix.UI.Features.SoftwareApps.Models;

namespace Jaltanix.UI.Features.SoftwareApps.ViewModels;

internal static class AppSortHelper
{
    public static void ApplySortDescriptions(AdvancedCollectionView view, AppSortMode mode)
    {
        // Deferring refresh lets the view re-sort once when the block ends, not after the clear
        // and after each add.
        using (view.DeferRefresh())
        {
            view.SortDescriptions.Clear();
            switch (mode)
            {
                case AppSortMode.NameAsc:
                    view.SortDescriptions.Add(new SortDescription(nameof(AppItemViewModel.Name), SortDirection.Ascending));
                    break;
                case AppSortMode.NameDesc:
                    view.SortDescriptions.Add(new SortDescription(nameof(AppItemViewModel.Name), SortDirection.Descending));
                    break;
                // Any other mode sorts installed apps first (true before false when descending),
                // then by name.
                default:
                    view.SortDescriptions.Add(new SortDescription(nameof(AppItemViewModel.IsInstalled), SortDirection.Descending));
                    view.SortDescriptions.Add(new SortDescription(nameof(AppItemViewModel.Name), SortDirection.Ascending));
                    break;
            }
        }
    }

    /// <summary>
    /// Returns a lazy ordering; sorting runs only when the result is enumerated.
    /// </summary>
    public static IEnumerable<AppItemViewModel> Order(IEnumerable<AppItemViewModel> source, AppSortMode mode)
        => mode switch
        {
            AppSortMode.NameAsc => source.OrderBy(a => a.Name),
            AppSortMode.NameDesc => source.OrderByDescending(a => a.Name),
            _ => source.OrderByDescending(a => a.IsInstalled).ThenBy(a => a.Name),
        };
}
