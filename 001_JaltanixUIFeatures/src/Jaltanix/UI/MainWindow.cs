using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Windows.System;
using Jaltanix.UI.Helpers;

namespace Jaltanix.UI;

/// <summary>
/// The main window: the left navigation over a frame. A tag of NavAccelerators.Tags is shown only
/// when its page is part of the program (<see cref="Pages"/>).
/// </summary>
public sealed class MainWindow : Window
{
    /// <summary>The page behind each navigation tag.</summary>
    internal static readonly IReadOnlyDictionary<string, Type> Pages = new Dictionary<string, Type>();

    private readonly NavigationView _navigation = new() { IsSettingsVisible = false };
    private readonly Frame _frame = new();
    private readonly NavHistory _history = new();

    public MainWindow()
    {
        Title = "Jaltanix";
        foreach (string tag in NavAccelerators.Tags.Where(Pages.ContainsKey))
            _navigation.MenuItems.Add(new NavigationViewItem { Content = tag, Tag = tag });

        _navigation.Content = _frame;
        _navigation.SelectionChanged += (_, args) => Navigate(args.SelectedItemContainer?.Tag as string);
        _navigation.BackRequested += (_, _) => GoBack();
        _navigation.IsBackEnabled = false;

        // Ctrl+1 to Ctrl+6 pick the tags in NavAccelerators' order.
        for (var key = VirtualKey.Number1; key <= VirtualKey.Number9; key++)
        {
            var accelerator = new KeyboardAccelerator { Key = key, Modifiers = VirtualKeyModifiers.Control };
            accelerator.Invoked += (sender, args) =>
            {
                args.Handled = true;
                Select(NavAccelerators.TagFor(sender.Key));
            };
            _navigation.KeyboardAccelerators.Add(accelerator);
        }

        Content = _navigation;
        if (_navigation.MenuItems.Count > 0)
            _navigation.SelectedItem = _navigation.MenuItems[0];
    }

    /// <summary>Selects the item of a tag, which navigates to its page.</summary>
    internal void Select(string? tag)
    {
        var item = _navigation.MenuItems.OfType<NavigationViewItem>().FirstOrDefault(i => (string)i.Tag == tag);
        if (item is not null)
            _navigation.SelectedItem = item;
    }

    private void Navigate(string? tag)
    {
        if (tag is null || !Pages.TryGetValue(tag, out Type? page))
            return;
        if (_frame.CurrentSourcePageType != page)
            _frame.Navigate(page);
        _history.Arrived(tag);
        _navigation.IsBackEnabled = _history.CanGoBack;
    }

    private void GoBack()
    {
        string? destination = _history.BeginBack();
        Select(destination);
        _history.EndBack();
        _navigation.IsBackEnabled = _history.CanGoBack;
    }
}
