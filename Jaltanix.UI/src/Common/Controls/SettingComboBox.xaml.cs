using System;
using System.Collections.ObjectModel;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Interfaces;
using Jaltanix.UI.Features.Optimize.ViewModels;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>
/// A combo box bound to a setting's options for one input mode (Single, AC or DC), with a status dot per
/// option and a delete button for options that can be removed.
/// </summary>
public sealed partial class SettingComboBox : SettingBoundControl
{
    /// <summary>
    /// Floor applied only when the setting shows option status, so the status dot, label and badge
    /// have room; a shared pin wider than this still wins in MinWidthFor.
    /// </summary>
    private const double OptionStatusMinWidth = 220;

    // Shared by every option's status dot so the binding toggles between two brushes rather than
    // allocating a fresh one per item.
    private static readonly SolidColorBrush ExistsBrush = new(Windows.UI.Color.FromArgb(255, 0, 200, 60));
    private static readonly SolidColorBrush NotExistsBrush = new(Windows.UI.Color.FromArgb(255, 200, 40, 0));

    /// <summary>Which half of the pair this combo serves.</summary>
    public static readonly DependencyProperty ModeProperty =
        DependencyProperty.Register(
            nameof(Mode),
            typeof(SettingInputMode),
            typeof(SettingComboBox),
            new PropertyMetadata(SettingInputMode.Single));

    /// <summary>
    /// The pinned width — stack occupants share one so their combos' layout widths match.
    /// </summary>
    public static readonly DependencyProperty PinnedWidthProperty =
        DependencyProperty.Register(
            nameof(PinnedWidth),
            typeof(double),
            typeof(SettingComboBox),
            new PropertyMetadata(double.NaN));

    /// <summary>
    /// Resolved once per control from the app's service container; throws during construction if no
    /// dispatcher service is registered.
    /// </summary>
    private readonly IDispatcherService _dispatcherService = App.Services.GetRequiredService<IDispatcherService>();
    private ObservableCollection<ComboBoxDisplayOption>? _options;
    /// <summary>
    /// Coalesces bursts of collection changes, such as a clear followed by many adds, into a single
    /// queued index push.
    /// </summary>
    private bool _resyncQueued;

    public event EventHandler<DynamicOption>? DeleteRequested;

    public SettingComboBox()
    {
        InitializeComponent();

        // Track the options collection the combo is bound to so in-place changes re-push the selected
        // index. Changes while not loaded are caught on Loaded.
        Input.RegisterPropertyChangedCallback(ItemsControl.ItemsSourceProperty, OnItemsSourceChanged);
    }

    /// <summary>Which half of the pair this combo serves.</summary>
    public SettingInputMode Mode
    {
        get => (SettingInputMode)GetValue(ModeProperty);
        set => SetValue(ModeProperty, value);
    }

    /// <summary>See <see cref="PinnedWidthProperty"/>.</summary>
    public double PinnedWidth
    {
        get => (double)GetValue(PinnedWidthProperty);
        set => SetValue(PinnedWidthProperty, value);
    }

    // A shared-width pin and the option-status text's own floor must agree — whichever forces the wider value wins.
    public static double MinWidthFor(double pin, bool showsOptionStatus) =>
        Math.Max(MinWidthForPin(pin), showsOptionStatus ? OptionStatusMinWidth : 0);

    // Stack occupants share one pinned width; NaN means the combo is not pinned.
    public static double MinWidthForPin(double pin) => double.IsNaN(pin) ? 0 : pin;

    /// <summary>
    /// An unpinned combo has no upper bound; a pinned one gets MinWidth and MaxWidth equal to the
    /// pin, so its width is fixed.
    /// </summary>
    public static double MaxWidthForPin(double pin) => double.IsNaN(pin) ? double.PositiveInfinity : pin;

    // The unused parameters are dependencies of the binding, so a change to any of them re-evaluates the index.
    public static int IndexFor(SettingItemViewModel? setting, SettingInputMode mode, object _1, int _2, int _3, ObservableCollection<ComboBoxDisplayOption> _4)
        => setting?.ComboIndexForMode(mode) ?? -1;

    /// <summary>
    /// Returns null, so no tooltip is shown, until the setting has been checked for this mode; the
    /// unused parameters only make the binding re-evaluate.
    /// </summary>
    public static string? OutcomeTooltip(SettingItemViewModel? setting, SettingInputMode mode, SettingDetectionOutcome _1, object _2, int _3, int _4)
        => setting is { } s && s.OutcomeForMode(mode) != SettingDetectionOutcome.NotChecked
            ? s.OverlayTooltipForMode(mode, false)
            : null;

    /// <summary>
    /// Returns one of the two shared brushes, so every status dot with the same state uses the same
    /// instance.
    /// </summary>
    public static SolidColorBrush StatusBrush(bool existsOnSystem) => existsOnSystem ? ExistsBrush : NotExistsBrush;

    private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        => Setting?.OnComboBoxSelectionChanged(sender, e);

    private void OnDropDownClosed(object sender, object e)
    {
        if (Setting is not { } setting)
            return;
        // Single and any other mode fall through to the general handler; only Ac and Dc have their
        // own handlers.
        switch (Mode)
        {
            case SettingInputMode.Ac:
                setting.OnACComboBoxDropDownClosed(sender);
                break;
            case SettingInputMode.Dc:
                setting.OnDCComboBoxDropDownClosed(sender);
                break;
            default:
                setting.OnComboBoxDropDownClosed(sender);
                break;
        }
    }

    private void OnInputKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key != Windows.System.VirtualKey.Delete)
            return;
        // Only a focused item whose option is deletable and tagged with a DynamicOption raises the
        // event; other Delete presses are left unhandled so they keep their normal behaviour.
        if (e.OriginalSource is ComboBoxItem { Content: ComboBoxDisplayOption { CanDelete: true } option }
            && option.Tag is DynamicOption dynamicOption)
        {
            DeleteRequested?.Invoke(this, dynamicOption);
            e.Handled = true;
        }
    }

    private void OnDeleteButtonClick(object sender, RoutedEventArgs e)
    {
        if (sender is Button { DataContext: ComboBoxDisplayOption option }
            && option.Tag is DynamicOption dynamicOption)
            DeleteRequested?.Invoke(this, dynamicOption);
    }

    private void OnItemsSourceChanged(DependencyObject sender, DependencyProperty property)
    {
        // While unloaded, OnInputLoaded picks up the current source instead, so no handler is
        // attached to a collection that no unloaded control will release.
        if (Input.IsLoaded)
            ObserveOptions(Input.ItemsSource as ObservableCollection<ComboBoxDisplayOption>);
    }

    private void OnOptionsChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        if (_resyncQueued)
            return;
        _resyncQueued = true;
        // Deferred so the combo has applied the collection change before the selected index is set
        // again; setting it mid-change could point at an item that is not there yet.
        _dispatcherService.Enqueue(() =>
        {
            _resyncQueued = false;
            // The control may have unloaded and stopped observing while the callback was queued;
            // in that case the push is skipped.
            if (_options is not null)
                PushIndex();
        });
    }

    private void OnInputLoaded(object sender, RoutedEventArgs e)
    {
        ObserveOptions(Input.ItemsSource as ObservableCollection<ComboBoxDisplayOption>);
        // Re-pushes the index because the collection may have changed while the control was not
        // loaded.
        PushIndex();
    }

    /// <summary>
    /// Detaching on unload keeps the options collection from holding this control alive through its
    /// handler.
    /// </summary>
    private void OnInputUnloaded(object sender, RoutedEventArgs e) => ObserveOptions(null);

    private void PushIndex()
    {
        if (Setting is { } setting)
            Input.SelectedIndex = setting.ComboIndexForMode(Mode);
    }

    private void ObserveOptions(ObservableCollection<ComboBoxDisplayOption>? options)
    {
        // Reassigning the same collection must not subscribe twice, or every change would queue
        // its work twice.
        if (ReferenceEquals(_options, options))
            return;
        if (_options is not null)
            _options.CollectionChanged -= OnOptionsChanged;
        _options = options;
        if (_options is not null)
            _options.CollectionChanged += OnOptionsChanged;
    }
}
