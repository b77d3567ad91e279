using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Windows.UI.Text;
using Jaltanix.UI.Features.WimUtil.Models;

namespace Jaltanix.UI.Features.WimUtil.Controls;

public sealed partial class WizardStepRail : UserControl
{
    public static readonly DependencyProperty StepsProperty =
        DependencyProperty.Register(nameof(Steps), typeof(IEnumerable), typeof(WizardStepRail),
            new PropertyMetadata(null, OnStepsChanged));

    public IEnumerable? Steps
    {
        get => (IEnumerable?)GetValue(StepsProperty);
        set => SetValue(StepsProperty, value);
    }

    /// <summary>Raised when the user invokes a step; carries its step number.</summary>
    public event EventHandler<int>? StepInvoked;

    // The rail listens to each step's PropertyChanged so it re-selects the current step
    // whenever step states change while it is loaded.
    private List<WizardStepState> _subscribedSteps = new();

    public WizardStepRail()
    {
        InitializeComponent();
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        SubscribeToSteps();
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        // Steps may outlive the control, so handlers are removed to stop them keeping it alive.
        UnsubscribeFromSteps();
    }

    /// <summary>Whether a step has not yet been completed — drives its hollow rail marker.</summary>
    public static bool IsPending(bool isComplete) => !isComplete;

    /// <summary>The current step's label is emphasised; the others are muted.</summary>
    public static FontWeight LabelWeight(bool isCurrent) =>
        isCurrent ? FontWeights.SemiBold : FontWeights.Normal;

    private static void OnStepsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var rail = (WizardStepRail)d;
        // Detaching from the old collection's steps first keeps a replaced collection from still
        // driving selection. Subscribing waits until load, since OnLoaded subscribes then.
        rail.UnsubscribeFromSteps();
        if (rail.IsLoaded)
        {
            rail.SubscribeToSteps();
        }
    }

    private void SubscribeToSteps()
    {
        // Clearing first means a second Loaded without an Unloaded between cannot attach the
        // handler twice.
        UnsubscribeFromSteps();
        // A snapshot copy, so the same items are detached later even if Steps changes or the
        // collection is edited; items added to it afterwards are not watched.
        _subscribedSteps = StepsOf(Steps).ToList();
        foreach (var state in _subscribedSteps)
        {
            state.PropertyChanged += OnStepPropertyChanged;
        }
        SelectCurrentStep();
    }

    private void UnsubscribeFromSteps()
    {
        foreach (var state in _subscribedSteps)
        {
            state.PropertyChanged -= OnStepPropertyChanged;
        }
        _subscribedSteps = new List<WizardStepState>();
    }

    /// <summary>
    /// Null, a non-enumerable value, or items of another type yield no steps rather than failing.
    /// </summary>
    private static IEnumerable<WizardStepState> StepsOf(object? steps) =>
        (steps as IEnumerable)?.OfType<WizardStepState>() ?? Enumerable.Empty<WizardStepState>();

    private void OnStepPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(WizardStepState.IsCurrent))
        {
            SelectCurrentStep();
        }
    }

    private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // The selection always follows the current step; any other selection is reverted.
        SelectCurrentStep();
    }

    /// <summary>Keeps the rail selection in step with the ViewModel's current step.</summary>
    private void SelectCurrentStep()
    {
        // Null when no step is current, which clears the selection; with several current steps the
        // first one wins.
        var current = StepsOf(Steps).FirstOrDefault(s => s.IsCurrent);
        // The reference check stops re-entry: assigning SelectedItem raises SelectionChanged,
        // which calls back here; once the selection matches, the loop ends.
        if (!ReferenceEquals(RailList.SelectedItem, current))
        {
            RailList.SelectedItem = current;
        }
    }

    private void OnContainerContentChanging(
        ListViewBase sender, ContainerContentChangingEventArgs args)
    {
        // Properties of the item container cannot be bound from the item template,
        // so they are bound to the step here.
        if (args.InRecycleQueue || args.ItemContainer is not SelectorItem container)
        {
            return;
        }
        container.SetBinding(AutomationProperties.NameProperty, OneWay(args.Item, nameof(WizardStepState.AccessibleName)));
        container.SetBinding(AutomationProperties.HelpTextProperty, OneWay(args.Item, nameof(WizardStepState.StatusText)));
        // A disabled container cannot be clicked or selected, so unavailable steps never raise
        // StepInvoked.
        container.SetBinding(Control.IsEnabledProperty, OneWay(args.Item, nameof(WizardStepState.IsAvailable)));
    }

    private static Microsoft.UI.Xaml.Data.Binding OneWay(object source, string path) =>
        new()
        {
            Source = source,
            Path = new PropertyPath(path),
            Mode = Microsoft.UI.Xaml.Data.BindingMode.OneWay
        };

    private void OnItemClick(object sender, ItemClickEventArgs e)
    {
        if (e.ClickedItem is WizardStepState step)
        {
            StepInvoked?.Invoke(this, step.StepNumber);
        }
    }
}
