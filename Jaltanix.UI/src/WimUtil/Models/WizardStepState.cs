using System.Runtime.CompilerServices;
using CommunityToolkit.Mvvm.ComponentModel;
using FluentIcons.Common;

namespace Jaltanix.UI.Features.WimUtil.Models;

/// <summary>
/// A single step in the WIM editing wizard. Tracks wizard progress state
/// (IsCurrent/IsExpanded/IsComplete, plus IsLocked computed from IsAvailable).
/// </summary>
public partial class WizardStepState : ObservableObject
{
    private string _title = string.Empty;
    private string _accessibleName = string.Empty;
    private string _statusText = string.Empty;

    /// <summary>
    /// Plain auto-property with no change notification, unlike the properties below; changing it
    /// after binding won't refresh the UI.
    /// </summary>
    public int StepNumber { get; set; }

    [ObservableProperty] private Icon _icon;

    public string Title
    {
        get => _title;
        // SetProperty raises PropertyChanged only when the value actually differs.
        set => SetProperty(ref _title, value);
    }

    public string AccessibleName
    {
        get => _accessibleName;
        set => SetProperty(ref _accessibleName, value);
    }

    public string StatusText
    {
        get => _statusText;
        set => SetProperty(ref _statusText, value);
    }

    // --- Wizard-specific state ---

    /// <summary>True when this is the step the user is currently working on.</summary>
    [ObservableProperty] private bool _isCurrent;

    /// <summary>Whether this step has something to connect to below it.</summary>
    public bool HasNextStep { get; set; }

    /// <summary>Whether this step's content is revealed.</summary>
    [ObservableProperty] private bool _isExpanded;

    /// <summary>
    /// Latches HasBeenExpanded on the first expand and never clears it, since its setter is private
    /// and only this handler sets it; collapsing later leaves it true.
    /// </summary>
    partial void OnIsExpandedChanged(bool value)
    {
        if (value) HasBeenExpanded = true;
    }

    /// <summary>Whether this step has ever been expanded.</summary>
    [ObservableProperty]
    public partial bool HasBeenExpanded { get; private set; }

    /// <summary>Whether this step has been completed.</summary>
    [ObservableProperty] private bool _isComplete;

    /// <summary>Whether this step's content can be edited.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsLocked))]
    private bool _isAvailable;

    /// <summary>
    /// Derived only from IsAvailable; the NotifyPropertyChangedFor attribute on _isAvailable raises
    /// IsLocked's change, so bindings update without their own setter.
    /// </summary>
    public bool IsLocked => !IsAvailable;
}
