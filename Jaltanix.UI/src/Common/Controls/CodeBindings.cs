using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>
/// Stands in for the <c>Bindings</c> object the XAML compiler generates for x:Bind, for trees built
/// in code: it sets Binding objects on the tree from one source and can stop or refresh them.
/// A null source binds to the element's DataContext, as inside a DataTemplate.
/// </summary>
public sealed class CodeBindings
{
    /// <summary>
    /// x:Bind turns a bool into Visibility on its own; x:Load is stood in for by the same
    /// mapping, so a false, null or failed value leaves the element out of the layout.
    /// </summary>
    public static readonly IValueConverter Visible = Converter(value => value is true ? Visibility.Visible : Visibility.Collapsed);

    private readonly Func<object?> _source;
    private readonly List<(DependencyObject Target, DependencyProperty Property, string Path, IValueConverter? Converter, BindingMode Mode)> _set = new();

    public CodeBindings(Func<object?>? source = null)
    {
        _source = source ?? (() => null);
    }

    public void Set(DependencyObject target, DependencyProperty property, string path, IValueConverter? converter = null, BindingMode mode = BindingMode.OneWay)
    {
        _set.Add((target, property, path, converter, mode));
        Apply(target, property, path, converter, mode);
    }

    /// <summary>Shows the element only while the bool at <paramref name="path"/> is true.</summary>
    public void Load(UIElement element, string path) => Set(element, UIElement.VisibilityProperty, path, Visible);

    /// <summary>A TextBlock showing the text at <paramref name="path"/>.</summary>
    public TextBlock Text(string path)
    {
        var text = new TextBlock();
        Set(text, TextBlock.TextProperty, path);
        return text;
    }

    /// <summary>Re-reads every value from the current source.</summary>
    public void Update()
    {
        foreach (var (target, property, path, converter, mode) in _set)
        {
            Apply(target, property, path, converter, mode);
        }
    }

    /// <summary>
    /// Keeps the values now shown but drops the bindings, so the source's change notifications no
    /// longer reach the tree; <see cref="Update"/> binds again.
    /// </summary>
    public void StopTracking()
    {
        foreach (var (target, property, _, _, _) in _set)
        {
            target.SetValue(property, target.GetValue(property));
        }
    }

    private void Apply(DependencyObject target, DependencyProperty property, string path, IValueConverter? converter, BindingMode mode)
    {
        var binding = new Binding { Mode = mode, Converter = converter };
        // An empty path binds the source itself, as x:Bind with no path does.
        if (path.Length > 0)
        {
            binding.Path = new PropertyPath(path);
        }
        if (_source() is { } source)
        {
            binding.Source = source;
        }
        // Collapsed is the fallback for a path that cannot be read, as x:Load leaves such an
        // element unloaded.
        if (ReferenceEquals(converter, Visible))
        {
            binding.FallbackValue = Visibility.Collapsed;
        }
        BindingOperations.SetBinding(target, property, binding);
    }

    /// <summary>
    /// Stands in for x:Bind function bindings, which run again when one of their arguments
    /// changes: calls <paramref name="refresh"/> with null (all changed) now and on load, and with
    /// the property name on every PropertyChanged of the current source while
    /// <paramref name="element"/> is loaded. Call the returned action when the source itself is
    /// replaced.
    /// </summary>
    public static Action Follow(FrameworkElement element, Func<INotifyPropertyChanged?> source, Action<string?> refresh)
    {
        INotifyPropertyChanged? watched = null;
        bool loaded = false;

        void OnChanged(object? sender, PropertyChangedEventArgs e) =>
            refresh(string.IsNullOrEmpty(e.PropertyName) ? null : e.PropertyName);

        void Unwatch()
        {
            if (watched is not null)
            {
                watched.PropertyChanged -= OnChanged;
                watched = null;
            }
        }

        void Watch()
        {
            Unwatch();
            // Only a loaded element listens, so a long-lived source cannot keep it alive.
            watched = loaded ? source() : null;
            if (watched is not null)
            {
                watched.PropertyChanged += OnChanged;
            }
            refresh(null);
        }

        element.Loaded += (_, _) =>
        {
            loaded = true;
            Watch();
        };
        element.Unloaded += (_, _) =>
        {
            // A re-parented element can raise Unloaded after its new Loaded.
            if (!element.IsLoaded)
            {
                loaded = false;
                Unwatch();
            }
        };
        refresh(null);
        return Watch;
    }

    /// <summary><see cref="Follow"/> for a template root, whose source is its DataContext (the item).</summary>
    public static void FollowDataContext(FrameworkElement root, Action<string?> refresh)
    {
        var follow = Follow(root, () => root.DataContext as INotifyPropertyChanged, refresh);
        root.DataContextChanged += (_, _) => follow();
    }

    public static IValueConverter Converter(Func<object?, object?> convert) => new DelegateConverter(convert);

    private sealed partial class DelegateConverter(Func<object?, object?> convert) : IValueConverter
    {
        public object? Convert(object? value, Type targetType, object? parameter, string language) => convert(value);

        public object ConvertBack(object value, Type targetType, object parameter, string language) => throw new NotSupportedException();
    }
}
