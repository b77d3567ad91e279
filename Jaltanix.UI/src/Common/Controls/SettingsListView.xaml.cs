using System.Threading.Tasks;
using System.Windows.Input;
using CommunityToolkit.WinUI;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Helpers;
using Jaltanix.UI.Features.Optimize.ViewModels;

namespace Jaltanix.UI.Features.Common.Controls;

public sealed partial class SettingsListView : UserControl
{
    public static readonly DependencyProperty GroupedSettingsSourceProperty =
        DependencyProperty.Register(nameof(GroupedSettingsSource), typeof(ICollectionView), typeof(SettingsListView),
            new PropertyMetadata(null, OnGroupedSettingsSourceChanged));

    public static readonly DependencyProperty IsLoadingProperty =
        DependencyProperty.Register(nameof(IsLoading), typeof(bool), typeof(SettingsListView),
            new PropertyMetadata(false, OnIsLoadingChanged));

    public static readonly DependencyProperty HasNoSearchResultsProperty =
        DependencyProperty.Register(nameof(HasNoSearchResults), typeof(bool), typeof(SettingsListView),
            new PropertyMetadata(false));

    public static readonly DependencyProperty NoResultsTextProperty =
        DependencyProperty.Register(nameof(NoResultsText), typeof(string), typeof(SettingsListView),
            new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty IsShowAllVisibleProperty =
        DependencyProperty.Register(nameof(IsShowAllVisible), typeof(bool), typeof(SettingsListView),
            new PropertyMetadata(false));

    public static readonly DependencyProperty ShowAllTextProperty =
        DependencyProperty.Register(nameof(ShowAllText), typeof(string), typeof(SettingsListView),
            new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty ShowAllCommandProperty =
        DependencyProperty.Register(nameof(ShowAllCommand), typeof(ICommand), typeof(SettingsListView),
            new PropertyMetadata(null));

    public static readonly DependencyProperty HeaderProperty =
        DependencyProperty.Register(nameof(Header), typeof(object), typeof(SettingsListView),
            new PropertyMetadata(null));

    // Set while the list stays hidden, waiting for its first items to lay out.
    private bool _revealing;

    // The real source, held back until the spinner has had frames of its own to
    // render.
    private ICollectionView _pendingSource;
    private int _framesBeforeSource;

    // Lets ShowTabContentAsync wait for the list instead of guessing delays.
    private TaskCompletionSource _shown;
    private bool _scrollerSetUp;

    public SettingsListView()
    {
        InitializeComponent();

        // Tab past the last control of a setting into the neighbouring setting.
        SettingsListViewControl.LosingFocus += ListView_LosingFocus;
        // Set once at construction; a later binding to NoResultsText replaces it.
        NoResultsText = App.Services.GetRequiredService<ILocalizationService>()
            .GetString("Common_Search_NoResults");
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
    }

    public ICollectionView GroupedSettingsSource
    {
        get => (ICollectionView)GetValue(GroupedSettingsSourceProperty);
        set => SetValue(GroupedSettingsSourceProperty, value);
    }

    public bool IsLoading
    {
        get => (bool)GetValue(IsLoadingProperty);
        set => SetValue(IsLoadingProperty, value);
    }

    public bool HasNoSearchResults
    {
        get => (bool)GetValue(HasNoSearchResultsProperty);
        set => SetValue(HasNoSearchResultsProperty, value);
    }

    public string NoResultsText
    {
        get => (string)GetValue(NoResultsTextProperty);
        set => SetValue(NoResultsTextProperty, value);
    }

    public bool IsShowAllVisible
    {
        get => (bool)GetValue(IsShowAllVisibleProperty);
        set => SetValue(IsShowAllVisibleProperty, value);
    }

    public string ShowAllText
    {
        get => (string)GetValue(ShowAllTextProperty);
        set => SetValue(ShowAllTextProperty, value);
    }

    public ICommand ShowAllCommand
    {
        get => (ICommand)GetValue(ShowAllCommandProperty);
        set => SetValue(ShowAllCommandProperty, value);
    }

    public object Header
    {
        get => GetValue(HeaderProperty);
        set => SetValue(HeaderProperty, value);
    }

    /// <summary>
    /// Remembers the scroll position of the tab this list presents. Set before Loaded
    /// to opt in; it is read once, when the list's ScrollViewer is first found.
    /// </summary>
    public string ScrollMemoryKey { get; set; }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // The template may not exist yet when OnLoaded first fires, so keep trying
        // on later passes until the ScrollViewer shows up.
        if (!_scrollerSetUp)
        {
            SetUpScroller();
        }

        // The source was released on unload or has not been applied yet: defer it
        // again.
        if (SettingsListViewControl.ItemsSource == null && _framesBeforeSource == 0)
        {
            var pending = GroupedSettingsSource;
            if (pending is not null)
            {
                DeferSource(pending);
            }
        }
    }

    private void SetUpScroller()
    {
        // ApplyTemplate forces the template to build so the ScrollViewer can be found during this
        // same pass.
        SettingsListViewControl.ApplyTemplate();

        var scroller = SettingsListViewControl.FindDescendant<ScrollViewer>();
        if (scroller is null)
        {
            return;
        }

        // Set only after the ScrollViewer is found, so later passes keep retrying until it exists.
        _scrollerSetUp = true;

        PageScrollHelper.Attach(this, scroller);

        if (ScrollMemoryKey is { } key)
        {
            ScrollMemory.Track(key, SettingsListViewControl, scroller);
        }
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        // Stop a pending source swap before clearing the rest of the state.
        if (_framesBeforeSource > 0)
        {
            CompositionTarget.Rendering -= OnRenderingBeforeSource;
            _framesBeforeSource = 0;
        }

        SettingsListViewControl.LayoutUpdated -= ListView_LayoutUpdated;

        // Release the items; OnLoaded applies the source again.
        SettingsListViewControl.ItemsSource = null;
        _revealing = false;
        ShowLoadingState();
        // Waiters are released on unload instead of being left hanging; WhenShownAsync returns at
        // once while unloaded.
        _shown?.TrySetResult();
        _shown = null;
    }

    /// <summary>
    /// Completes once the loading state is gone and the list is shown - or
    /// immediately if that is already the case or the control is not loaded.
    /// </summary>
    public Task WhenShownAsync()
    {
        if (!IsLoaded || IsShown)
        {
            return Task.CompletedTask;
        }

        // Continuations run asynchronously so that awaiting code does not run inside SetResult, in
        // the middle of a layout or unload handler.
        return (_shown ??= new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously)).Task;
    }

    /// <summary>
    /// Shown means that loading has ended, no reveal is in progress and no source swap is waiting.
    /// </summary>
    private bool IsShown => !IsLoading && !_revealing && _framesBeforeSource == 0;

    private void CompleteShownIfDone()
    {
        if (_shown is { } shown && IsShown)
        {
            // Cleared before SetResult so that a continuation calling WhenShownAsync gets a fresh
            // source rather than this completed one.
            _shown = null;
            shown.SetResult();
        }
    }

    // When keyboard focus leaves a setting's container, move it to the first (or,
    // going back, the last) focusable control of the neighbouring setting.
    private void ListView_LosingFocus(UIElement sender, LosingFocusEventArgs e)
    {
        // Only keyboard navigation is redirected; pointer and programmatic focus changes are left
        // alone.
        if (e.InputDevice != FocusInputDeviceKind.Keyboard)
        {
            return;
        }

        bool forward;
        if (e.Direction == FocusNavigationDirection.Next)
        {
            forward = true;
        }
        else if (e.Direction == FocusNavigationDirection.Previous)
        {
            forward = false;
        }
        else if (e.Direction == FocusNavigationDirection.None &&
                 e.NewFocusedElement is null)
        {
            // Focus is leaving with no target of its own: carry on forward.
            forward = true;
        }
        else
        {
            return;
        }

        var oldElement = e.OldFocusedElement;
        if (oldElement is null)
        {
            return;
        }

        DependencyObject cursor = oldElement;
        // Walks up from the old element to the ListViewItem that holds it; null means focus was
        // not inside a setting.
        while (cursor is not null and not ListViewItem)
        {
            cursor = VisualTreeHelper.GetParent(cursor);
        }

        if (cursor is not ListViewItem container)
        {
            return;
        }

        // Focus stays within the same setting: let native behaviour carry on.
        if (e.NewFocusedElement is DependencyObject newFocus)
        {
            DependencyObject newCursor = newFocus;
            while (newCursor is not null and not ListViewItem)
            {
                newCursor = VisualTreeHelper.GetParent(newCursor);
            }

            if (ReferenceEquals(newCursor, container))
            {
                return;
            }
        }

        int index = SettingsListViewControl.IndexFromContainer(container);
        if (index < 0)
        {
            return;
        }

        int count = SettingsListViewControl.Items.Count;
        int step = forward ? 1 : -1;
        // Stops at either end of the list without wrapping; items with no focusable control are
        // skipped.
        for (int candidate = index + step; candidate >= 0 && candidate < count; candidate += step)
        {
            // The next section may not have a realized container yet: bring it
            // into view before considering it.
            if (SettingsListViewControl.ContainerFromIndex(candidate) is not ListViewItem targetItem)
            {
                SettingsListViewControl.ScrollIntoView(SettingsListViewControl.Items[candidate]);
                // UpdateLayout realizes the scrolled-to container at once so ContainerFromIndex
                // can return it.
                SettingsListViewControl.UpdateLayout();
                targetItem = SettingsListViewControl.ContainerFromIndex(candidate) as ListViewItem;
            }

            if (targetItem is null)
            {
                continue;
            }

            DependencyObject target = forward
                ? FocusManager.FindFirstFocusableElement(targetItem)
                : FocusManager.FindLastFocusableElement(targetItem);

            // If the redirect is refused, the loop goes on to the next candidate item.
            if (target is not null && e.TrySetNewFocusedElement(target))
            {
                return;
            }
        }
    }

    private void TechnicalDetailsAccelerator_Invoked(KeyboardAccelerator sender, KeyboardAcceleratorInvokedEventArgs args)
    {
        // Marked handled before any checks, so the shortcut never reaches other handlers, even
        // when nothing is toggled.
        args.Handled = true;

        // Find the setting that holds keyboard focus by walking up to its
        // ListViewItem.
        if (Microsoft.UI.Xaml.Input.FocusManager.GetFocusedElement(XamlRoot) is not DependencyObject focused)
        {
            return;
        }

        DependencyObject current = focused;
        while (current is not null and not ListViewItem)
        {
            current = VisualTreeHelper.GetParent(current);
        }

        if (current is not ListViewItem container)
        {
            return;
        }

        // Sections without technical details have nothing to toggle.
        if (SettingsListViewControl.ItemFromContainer(container) is not SettingItemViewModel setting
            || !setting.ShowTechnicalDetailsBar)
        {
            return;
        }

        setting.ToggleTechnicalDetails();

        // Announce it: the keyboard affordance is otherwise completely silent.
        var localize = App.Services.GetRequiredService<ILocalizationService>();
        string summary = setting.IsTechnicalDetailsExpanded
            ? localize.GetStringOrDefault("TechnicalDetails_On", "Technical Details: On")
            : localize.GetStringOrDefault("TechnicalDetails_Off", "Technical Details: Off");
        string announcement = $"{setting.Name}: {summary}";
        if (setting.IsTechnicalDetailsExpanded && setting.TechnicalDetailMatrix is { } matrix)
        {
            // Include the values now on screen.
            announcement = $"{announcement}. {string.Join(". ", matrix.AccessibleSummary)}";
        }

        if (focused is UIElement focusedElement &&
            (FrameworkElementAutomationPeer.FromElement(focusedElement)
                 ?? FrameworkElementAutomationPeer.CreatePeerForElement(focusedElement)) is { } peer)
        {
            peer.RaiseNotificationEvent(
                AutomationNotificationKind.ActionCompleted,
                AutomationNotificationProcessing.ImportantMostRecent,
                announcement,
                "TechnicalDetailsToggle");
        }

    }

    private static void OnGroupedSettingsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is SettingsListView view)
        {
            view.DeferSource(e.NewValue as ICollectionView);
        }
    }

    private void DeferSource(ICollectionView source)
    {
        // Read before the count is reset, so the Rendering handler is attached only when no swap
        // was already waiting.
        bool wasWaiting = _framesBeforeSource > 0;
        _pendingSource = source;

        // Give the spinner two frames of its own before the source lands. Extra
        // schedules only reset the clock.
        _framesBeforeSource = 2;

        // Only a non-empty source needs the fade-in reveal; a null or empty source shows at once,
        // because no container would ever appear to end the reveal.
        _revealing = source is { Count: > 0 };

        ShowLoadingState();

        if (!wasWaiting)
        {
            CompositionTarget.Rendering += OnRenderingBeforeSource;
        }
    }

    private void OnRenderingBeforeSource(object sender, object e)
    {
        // The handler runs once per rendered frame; with the count at 2, the source lands on the
        // second frame and the handler detaches itself.
        if (--_framesBeforeSource > 0)
        {
            return;
        }

        CompositionTarget.Rendering -= OnRenderingBeforeSource;

        SettingsListViewControl.ItemsSource = _pendingSource;
        // Detach first so a reveal from an earlier pass never leaves two subscriptions on
        // LayoutUpdated.
        SettingsListViewControl.LayoutUpdated -= ListView_LayoutUpdated;
        if (_revealing)
        {
            SettingsListViewControl.LayoutUpdated += ListView_LayoutUpdated;
        }

        // Focus the section's first setting once layout has caught up.
        ScheduleFocusFirstSetting();

        // Waiters are released here when nothing is being revealed; otherwise
        // ListView_LayoutUpdated finishes the reveal and releases them through ShowLoadingState.
        CompleteShownIfDone();
    }

    private static void OnIsLoadingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not SettingsListView view)
        {
            return;
        }

        // The swap is still waiting on its frame count; it reveals the list itself.
        if (view._framesBeforeSource > 0)
        {
            view.ShowLoadingState();
            return;
        }

        // Reveal only when loading ends with items already present.
        view._revealing = e.OldValue is true && e.NewValue is false
            && view.SettingsListViewControl.Items.Count > 0;
        view.ShowLoadingState();
        view.SettingsListViewControl.LayoutUpdated -= view.ListView_LayoutUpdated;
        if (view._revealing)
        {
            view.SettingsListViewControl.LayoutUpdated += view.ListView_LayoutUpdated;
        }
    }

    private void ShowLoadingState()
    {
        // The spinner keeps running through the reveal, while the list itself is visible but
        // transparent.
        LoadingRocket.IsActive = IsLoading || _revealing;
        // The list stays Visible during the reveal so it can lay out its containers; only loading
        // collapses it.
        SettingsListViewControl.Visibility = IsLoading ? Visibility.Collapsed : Visibility.Visible;

        // Keep the list out of sight until its items have laid out.
        SettingsListViewControl.Opacity = _revealing ? 0 : 1;

        // The template may not have applied on earlier passes; once loading is
        // over, try again to set up the scroller.
        if (!_scrollerSetUp && !IsLoading && IsLoaded)
        {
            SetUpScroller();
        }

        CompleteShownIfDone();
    }

    private void ListView_LayoutUpdated(object sender, object e)
    {
        // Wait for real content: the first container must exist and have its
        // template applied.
        if (IsLoading
            || SettingsListViewControl.ContainerFromIndex(0) is not ListViewItem
                {
                    ContentTemplateRoot: not null
                })
        {
            return;
        }

        // Unsubscribe before the async work so later layout passes cannot queue a second restore.
        SettingsListViewControl.LayoutUpdated -= ListView_LayoutUpdated;
        // Low priority lets the current layout finish before the scroll position is restored.
        DispatcherQueue.TryEnqueue(DispatcherQueuePriority.Low, async () =>
        {
            try
            {
                // After restoring the saved position, focus a setting that is on
                // screen. Harmless on the first visit, when nothing was saved.
                if (ScrollMemoryKey is { } key
                    && await ScrollMemory.RestoreAsync(key, SettingsListViewControl))
                {
                    FocusFirstVisibleSetting();
                }
            }
            finally
            {
                _revealing = false;
                ShowLoadingState();
            }
        });
    }

    /// <summary>
    /// Focuses the first focusable control of the first setting whose top is on
    /// screen, so keyboard input does not drive a setting scrolled out of view.
    /// </summary>
    private void FocusFirstVisibleSetting()
    {
        if (XamlRoot is null || SettingsListViewControl.FindDescendant<ScrollViewer>() is not { } viewer)
        {
            return;
        }

        // Leave focus alone once the user has moved it outside this list.
        var focused = Microsoft.UI.Xaml.Input.FocusManager.GetFocusedElement(XamlRoot);
        DependencyObject walker = focused as DependencyObject;
        while (walker is not null && !ReferenceEquals(walker, SettingsListViewControl))
        {
            walker = VisualTreeHelper.GetParent(walker);
        }

        // A null focus means nothing holds focus, so the method goes on; focus outside the list is
        // left as it is.
        if (walker is null && focused is not null)
        {
            return;
        }

        for (int i = 0; i < SettingsListViewControl.Items.Count; i++)
        {
            if (SettingsListViewControl.ContainerFromIndex(i) is not ListViewItem container)
            {
                continue;
            }

            var origin = container.TransformToVisual(viewer).TransformPoint(default);

            // A negative Y means the container's top is above the viewport, scrolled out of view.
            if (origin.Y < 0)
            {
                continue;
            }

            if (FocusManager.FindFirstFocusableElement(container) is Control target)
            {
                target.Focus(FocusState.Programmatic);
            }

            // Stops at the first setting on screen even when it has no focusable control.
            return;
        }
    }

    private void ScheduleFocusFirstSetting()
    {
        DispatcherQueue.TryEnqueue(DispatcherQueuePriority.Low, () =>
        {
            if (SettingsListViewControl.Items.Count > 0)
            {
                if (SettingsListViewControl.ContainerFromIndex(0) is ListViewItem container
                    && FocusManager.FindFirstFocusableElement(container) is Control target)
                {
                    target.Focus(FocusState.Programmatic);
                    return;
                }

                // Without a focusable control in the first container, the list itself takes focus
                // so keyboard input still lands here.
                SettingsListViewControl.Focus(FocusState.Programmatic);
            }
        });
    }
}
