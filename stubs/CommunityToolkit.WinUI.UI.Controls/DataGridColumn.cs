// Stand-in for the CommunityToolkit.WinUI.UI.Controls DataGridColumn, which no registry here serves: only the members Jaltanix calls.
using Microsoft.UI.Xaml;

namespace CommunityToolkit.WinUI.UI.Controls;

/// <summary>One column of a DataGrid: its header, and the cell it builds for each row.</summary>
public abstract class DataGridColumn
{
    public object? Header { get; set; }

    internal virtual GridLength Width => new(1, GridUnitType.Star);

    /// <summary>A cell for one row; it binds to the row's item through its DataContext.</summary>
    internal abstract FrameworkElement CreateCell();
}
