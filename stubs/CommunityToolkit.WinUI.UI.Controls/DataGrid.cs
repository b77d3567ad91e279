// Stand-in for the CommunityToolkit.WinUI.UI.Controls DataGrid, which no registry here serves: only the members Jaltanix calls.
using System.Collections;
using System.Collections.Specialized;
using CommunityToolkit.WinUI.UI.Controls.Primitives;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;

namespace CommunityToolkit.WinUI.UI.Controls;

/// <summary>
/// A scrolling list with one row per item of ItemsSource, rebuilt when the source changes.
/// </summary>
public class DataGrid : UserControl
{
    public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
        nameof(ItemsSource), typeof(IEnumerable), typeof(DataGrid),
        new PropertyMetadata(null, (d, e) => ((DataGrid)d).OnItemsSourceChanged(e.OldValue, e.NewValue)));

    private readonly ScrollViewer scroller = new();
    private readonly DataGridRowsPresenter rows = new();

    public DataGrid()
    {
        scroller.Content = rows;
        Content = scroller;
    }

    public IEnumerable? ItemsSource { get => (IEnumerable?)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }

    /// <summary>Scrolls the row showing item into view; the column is not used.</summary>
    public void ScrollIntoView(object item, object? column) =>
        rows.Children.OfType<DataGridRow>().FirstOrDefault(row => Equals(row.Content, item))?.StartBringIntoView();

    // The grid scrolls through its viewer, so automation gets the viewer's scroll pattern.
    protected override AutomationPeer OnCreateAutomationPeer() => new Peer(this);

    private void OnItemsSourceChanged(object? oldSource, object? newSource)
    {
        if (oldSource is INotifyCollectionChanged oldChanging)
        {
            oldChanging.CollectionChanged -= OnSourceChanged;
        }

        if (newSource is INotifyCollectionChanged newChanging)
        {
            newChanging.CollectionChanged += OnSourceChanged;
        }

        OnSourceChanged(null, null);
    }

    private void OnSourceChanged(object? sender, NotifyCollectionChangedEventArgs? e)
    {
        rows.Children.Clear();
        var index = 0;
        foreach (var item in ItemsSource ?? Array.Empty<object>())
        {
            rows.Children.Add(new DataGridRow { Content = item, Index = index++ });
        }
    }

    private sealed class Peer(DataGrid owner) : FrameworkElementAutomationPeer(owner)
    {
        protected override object? GetPatternCore(PatternInterface patternInterface) =>
            patternInterface == PatternInterface.Scroll
                ? CreatePeerForElement(owner.scroller).GetPattern(patternInterface)
                : base.GetPatternCore(patternInterface);
    }
}
