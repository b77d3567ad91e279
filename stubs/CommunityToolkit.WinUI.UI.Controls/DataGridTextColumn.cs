// Stand-in for the CommunityToolkit.WinUI.UI.Controls DataGridTextColumn, which no registry here serves: only the members Jaltanix calls.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace CommunityToolkit.WinUI.UI.Controls;

/// <summary>A column whose cells show their bound value as text.</summary>
public class DataGridTextColumn : DataGridBoundColumn
{
    internal override FrameworkElement CreateCell()
    {
        var text = new TextBlock { VerticalAlignment = VerticalAlignment.Center, TextTrimming = TextTrimming.CharacterEllipsis };
        text.SetBinding(TextBlock.TextProperty, CellBinding());
        return text;
    }
}
