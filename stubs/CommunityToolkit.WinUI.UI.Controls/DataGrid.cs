// Stand-in for the CommunityToolkit.WinUI.UI.Controls DataGrid, which no registry here serves: only the members Jaltanix calls.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using CommunityToolkit.WinUI.UI.Controls.Primitives;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Automation.Provider;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;

namespace CommunityToolkit.WinUI.UI.Controls;

/// <summary>
/// A header line over one row per item of ItemsSource, a cell per column, rebuilt when the source
/// or the columns change. The rows scroll by pixels through a vertical scroll bar.
/// </summary>
public class DataGrid : UserControl
{
    public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
        nameof(ItemsSource), typeof(IEnumerable), typeof(DataGrid),
        new PropertyMetadata(null, (d, e) => ((DataGrid)d).OnItemsSourceChanged(e.OldValue, e.NewValue)));

    private readonly Grid headers = new() { Padding = new Thickness(0, 0, 0, 8) };
    private readonly DataGridRowsPresenter rows = new();
    private readonly ScrollBar scrollBar = new() { Orientation = Orientation.Vertical, IndicatorMode = ScrollingIndicatorMode.MouseIndicator, SmallChange = 40 };

    public DataGrid()
    {
        var layout = new Grid();
        layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        layout.RowDefinitions.Add(new RowDefinition());
        layout.ColumnDefinitions.Add(new ColumnDefinition());
        layout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        Grid.SetRow(rows, 1);
        Grid.SetRow(scrollBar, 1);
        Grid.SetColumn(scrollBar, 1);
        layout.Children.Add(headers);
        layout.Children.Add(rows);
        layout.Children.Add(scrollBar);
        Content = layout;

        // The toolkit DataGrid virtualizes its rows, but this stub builds a row for every item and
        // rebuilds all of them on any change to the source or the columns.
        rows.Arranged += (extent, viewport) =>
        {
            scrollBar.ViewportSize = scrollBar.LargeChange = viewport;
            scrollBar.Maximum = Math.Max(0, extent - viewport);
        };
        scrollBar.ValueChanged += (_, e) => rows.Offset = e.NewValue;
        PointerWheelChanged += (_, e) =>
        {
            scrollBar.Value -= e.GetCurrentPoint(this).Properties.MouseWheelDelta;
            e.Handled = true;
        };
        Columns.CollectionChanged += (_, _) => OnSourceChanged(null, null);
    }

    public IEnumerable? ItemsSource { get => (IEnumerable?)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }

    public ObservableCollection<DataGridColumn> Columns { get; } = [];

    /// <summary>Scrolls the least that shows the whole row of item; the column is not used.</summary>
    public void ScrollIntoView(object item, object? column)
    {
        // The toolkit DataGrid also scrolls the given column into view; this stub scrolls only
        // vertically, and only to rows it has already built.
        if (rows.Children.OfType<DataGridRow>().FirstOrDefault(row => Equals(row.DataContext, item)) is not { } row)
        {
            return;
        }

        // ActualOffset is the row's top in the viewport, so adding the offset gives its top in all rows.
        var top = row.ActualOffset.Y + scrollBar.Value;
        if (top < scrollBar.Value)
        {
            scrollBar.Value = top;
        }
        else if (top + row.ActualHeight > scrollBar.Value + rows.ActualHeight)
        {
            scrollBar.Value = top + row.ActualHeight - rows.ActualHeight;
        }
    }

    // Automation scrolls the grid by percent of its scroll bar's range.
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
        Fill(headers, column => new TextBlock { Text = column.Header?.ToString(), FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
        rows.Children.Clear();
        var index = 0;
        foreach (var item in ItemsSource ?? Array.Empty<object>())
        {
            var cells = new Grid { MinHeight = 40 };
            Fill(cells, column => column.CreateCell());
            rows.Children.Add(new DataGridRow { DataContext = item, Content = cells, Index = index++, HorizontalContentAlignment = HorizontalAlignment.Stretch });
        }
    }

    /// <summary>Puts one element per column into a grid with the columns' widths.</summary>
    private void Fill(Grid grid, Func<DataGridColumn, FrameworkElement> create)
    {
        grid.Children.Clear();
        grid.ColumnDefinitions.Clear();
        foreach (var column in Columns)
        {
            var element = create(column);
            Grid.SetColumn(element, grid.ColumnDefinitions.Count);
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = column.Width });
            grid.Children.Add(element);
        }
    }

    private sealed partial class Peer(DataGrid owner) : FrameworkElementAutomationPeer(owner), IScrollProvider
    {
        private ScrollBar Bar => owner.scrollBar;

        /// <summary>
        /// The toolkit DataGrid scrolls horizontally when its columns are too wide; this stub has
        /// only a vertical bar and reports that it cannot scroll horizontally.
        /// </summary>
        public bool HorizontallyScrollable => false;

        public double HorizontalScrollPercent => ScrollPatternIdentifiers.NoScroll;

        public double HorizontalViewSize => 100;

        public bool VerticallyScrollable => Bar.Maximum > 0;

        public double VerticalScrollPercent => VerticallyScrollable ? Bar.Value / Bar.Maximum * 100 : ScrollPatternIdentifiers.NoScroll;

        public double VerticalViewSize => VerticallyScrollable ? Bar.ViewportSize / (Bar.Maximum + Bar.ViewportSize) * 100 : 100;

        public void Scroll(ScrollAmount horizontalAmount, ScrollAmount verticalAmount) => Bar.Value += verticalAmount switch
        {
            ScrollAmount.LargeDecrement => -Bar.LargeChange,
            ScrollAmount.SmallDecrement => -Bar.SmallChange,
            ScrollAmount.LargeIncrement => Bar.LargeChange,
            ScrollAmount.SmallIncrement => Bar.SmallChange,
            _ => 0,
        };

        public void SetScrollPercent(double horizontalPercent, double verticalPercent)
        {
            if (verticalPercent != ScrollPatternIdentifiers.NoScroll)
            {
                Bar.Value = verticalPercent / 100 * Bar.Maximum;
            }
        }

        protected override object? GetPatternCore(PatternInterface patternInterface) =>
            patternInterface == PatternInterface.Scroll ? this : base.GetPatternCore(patternInterface);
    }
}
