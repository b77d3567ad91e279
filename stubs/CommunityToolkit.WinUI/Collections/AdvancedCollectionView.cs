// Stand-in for CommunityToolkit.WinUI's AdvancedCollectionView, which no registry here serves: only the members Jaltanix calls.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace CommunityToolkit.WinUI.Collections;

/// <summary>
/// A view over a source list, ordered by SortDescriptions, that rebuilds itself whenever the
/// source or the sort changes.
/// </summary>
public sealed class AdvancedCollectionView : ReadOnlyObservableCollection<object>
{
    private readonly IEnumerable source;
    private int deferrals;

    public AdvancedCollectionView(IEnumerable source)
        : base(new View())
    {
        this.source = source;
        if (source is INotifyCollectionChanged changing)
        {
            changing.CollectionChanged += (_, _) => Refresh();
        }

        SortDescriptions.CollectionChanged += (_, _) => Refresh();
        Refresh();
    }

    public ObservableCollection<SortDescription> SortDescriptions { get; } = [];

    /// <summary>Holds back every refresh until the returned handle is disposed, then refreshes once.</summary>
    public IDisposable DeferRefresh()
    {
        deferrals++;
        return new Deferral(this);
    }

    public void Refresh()
    {
        if (deferrals > 0)
        {
            return;
        }

        var items = source.Cast<object>();
        if (SortDescriptions.Count > 0)
        {
            items = items.Order(Comparer<object>.Create(Compare));
        }

        ((View)Items).Reset(items.ToList());
    }

    private int Compare(object a, object b)
    {
        foreach (var sort in SortDescriptions)
        {
            var result = Comparer.Default.Compare(Value(a, sort.PropertyName), Value(b, sort.PropertyName));
            if (result != 0)
            {
                return sort.Direction == SortDirection.Ascending ? result : -result;
            }
        }

        return 0;
    }

    private static object? Value(object item, string property) => item.GetType().GetProperty(property)?.GetValue(item);

    /// <summary>Replaces all items with one Reset notice instead of one notice per item.</summary>
    private sealed class View : ObservableCollection<object>
    {
        public void Reset(List<object> items)
        {
            Items.Clear();
            items.ForEach(Items.Add);
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }

    private sealed class Deferral(AdvancedCollectionView view) : IDisposable
    {
        public void Dispose()
        {
            view.deferrals--;
            view.Refresh();
        }
    }
}
