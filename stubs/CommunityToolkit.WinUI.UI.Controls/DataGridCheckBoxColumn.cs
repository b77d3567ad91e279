// Stand-in for the CommunityToolkit.WinUI.UI.Controls DataGridCheckBoxColumn, which no registry here serves: only the members Jaltanix calls.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;

namespace CommunityToolkit.WinUI.UI.Controls;

/// <summary>A narrow column whose cells are check boxes bound to a true/false value.</summary>
public class DataGridCheckBoxColumn : DataGridBoundColumn
{
    internal override GridLength Width => new(48);

    internal override FrameworkElement CreateCell()
    {
        var box = new CheckBox { MinWidth = 0, VerticalAlignment = VerticalAlignment.Center };
        box.SetBinding(ToggleButton.IsCheckedProperty, CellBinding());
        return box;
    }
}
