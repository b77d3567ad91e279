using System.Linq;

namespace Jaltanix.UI.Features.SoftwareApps.ViewModels;

/// <summary>
/// Logic for a section's select-all checkbox, evaluated over whatever
/// rows the caller passes.
/// </summary>
internal static class SelectAllRows
{
    internal static bool AreAllSelected(System.Collections.Generic.IEnumerable<AppItemViewModel> rows)
    {
        var list = rows.ToList();
        // An empty section reads as not all selected, so the checkbox stays unchecked and a click
        // selects nothing.
        return list.Count > 0 && list.TrueForAll(a => a.IsSelected);
    }

    internal static void Toggle(System.Collections.Generic.IEnumerable<AppItemViewModel> rows)
    {
        var list = rows.ToList();
        // Any unselected row makes the target true, so mixed sections select everything; only a
        // fully selected section gets cleared.
        var target = !AreAllSelected(list);
        foreach (var row in list)
            row.IsSelected = target;
    }
}
