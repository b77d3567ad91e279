// Stand-in for the CommunityToolkit.WinUI.UI.Controls DataGridRowsPresenter, which no registry here serves: only the members Jaltanix calls.
using Microsoft.UI.Xaml.Controls;

namespace CommunityToolkit.WinUI.UI.Controls.Primitives;

/// <summary>The panel that stacks a DataGrid's rows.</summary>
public class DataGridRowsPresenter : StackPanel
{
}
