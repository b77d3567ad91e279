using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Services;

namespace Jaltanix.UI.Features.Common.ViewModels;

/// <summary>
/// The bar that shows while settings applied this session wait for Windows to restart, and
/// restarts it. Its tooltip names those settings.
/// </summary>
public sealed partial class PendingRestartViewModel : ObservableObject
{
    private readonly PendingRestartService _pending;
    private readonly ILocalizationService _localization;
    private readonly IProcessExecutor _processes;
    private readonly ILogService _log;

    public PendingRestartViewModel(PendingRestartService pending, ILocalizationService localization,
        IProcessExecutor processes, IDispatcherService dispatcher, ILogService log)
    {
        _pending = pending;
        _localization = localization;
        _processes = processes;
        _log = log;
        // Settings may be applied off the UI thread; the bar's values change on it.
        _pending.Changed += (_, _) => dispatcher.RunOnUIThread(() =>
        {
            OnPropertyChanged(nameof(IsBarVisible));
            OnPropertyChanged(nameof(TooltipText));
        });
    }

    public bool IsBarVisible => _pending.IsPending;

    public string TooltipText => string.Join(Environment.NewLine,
        _pending.PendingSettingIds.Select(id => _localization.GetString($"Setting_{id}_Name")));

    public string ButtonText => _localization.GetString("PendingRestart_Button");

    public string RestartingText => _localization.GetString("PendingRestart_Restarting");

    /// <summary>The call to restart, or why the last restart did not start.</summary>
    public string Message => _localization.GetString(RestartFailed ? "PendingRestart_Failed" : "PendingRestart_Message");

    public bool CanRestart => !IsRestarting;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanRestart))]
    [NotifyCanExecuteChangedFor(nameof(RestartCommand))]
    private bool _isRestarting;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(Message))]
    private bool _restartFailed;

    [RelayCommand(CanExecute = nameof(CanRestart))]
    private async Task RestartAsync()
    {
        IsRestarting = true;
        RestartFailed = false;
        try
        {
            // On success Windows ends this process as it shuts down, so the bar stays in its restarting state.
            if ((await _processes.ExecuteAsync("shutdown.exe", "/r /t 0")).ExitCode == 0)
                return;
        }
        catch (Exception ex)
        {
            _log.LogError("Could not restart Windows", ex);
        }

        RestartFailed = true;
        IsRestarting = false;
    }
}
