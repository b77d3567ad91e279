// Stand-in for the CommunityToolkit.WinUI.UI.Controls DataGridRow, which no registry here serves: only the members Jaltanix calls.
using Microsoft.UI.Xaml.Controls;

namespace CommunityToolkit.WinUI.UI.Controls;

/// <summary>One row of a DataGrid, showing one item of its source.</summary>
public class DataGridRow : ContentControl
{
    internal int Index { get; set; } = -1;

    /// <summary>The row's place in the grid's source, or -1 when it shows no item.</summary>
    public int GetIndex() => Index;
}
