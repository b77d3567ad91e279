using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Jaltanix.UI.Features.WimUtil.Models;

/// <summary>One action of the wizard as WizardActionCardView shows it: its text, its button and how its run went.</summary>
public partial class WizardActionCard : ObservableObject
{
    [ObservableProperty] private string _title = string.Empty;
    [ObservableProperty] private string? _description;
    [ObservableProperty] private bool _isEnabled;

    /// <summary>The tooltip that says why the card is disabled.</summary>
    [ObservableProperty] private string? _disabledReason;

    [ObservableProperty] private bool _hasButton = true;
    [ObservableProperty] private string? _buttonText;
    [ObservableProperty] private ICommand? _buttonCommand;
    [ObservableProperty] private bool _isProcessing;
    [ObservableProperty] private bool _isComplete;
    [ObservableProperty] private bool _hasFailed;
}
