// Stand-in for the CommunityToolkit.WinUI.UI.Controls DataGridBoundColumn, which no registry here serves: only the members Jaltanix calls.
using Microsoft.UI.Xaml.Data;

namespace CommunityToolkit.WinUI.UI.Controls;

/// <summary>A column whose cells show one property of the row's item.</summary>
public abstract class DataGridBoundColumn : DataGridColumn
{
    public Binding? Binding { get; set; }

    /// <summary>A fresh copy of Binding for each cell.</summary>
    internal Binding CellBinding() =>
        new() { Path = Binding?.Path, Mode = Binding?.Mode ?? BindingMode.OneWay, Converter = Binding?.Converter };
}
