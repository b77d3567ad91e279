using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.Windows.AppLifecycle;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Models;
using Jaltanix.UI.Features.SoftwareApps.Services;
using Jaltanix.UI.Helpers;
using Jaltanix.UI.ViewModels;

namespace Jaltanix.UI.Features.Common.Services;

/// <summary>
/// The system tray side of the app: icon, menu and balloon notifications, the close-to-tray and
/// minimize-to-tray decisions, and the start in the tray. Survives window unload, so every handler that
/// reacts to the outside world is subscribed here for as long as the process runs. The persisted status
/// remembers what there is to show (updates waiting, failures, a Jaltanix release) from the last
/// completed operation, so the icon still knows when no window and no tool is running.
/// </summary>
public sealed class TrayController : IDisposable
{
    internal const string ProfileFlag = "--profile";
    internal const string ExitFlag = "--exit";
    internal const string CheckAppUpdatesFlag = "--check-app-updates";

    /// <summary>
    /// Fixed items stay below FirstProfileItem. Profile items take FirstProfileItem plus their
    /// index, so the two ranges never overlap.
    /// </summary>
    internal const int OpenItem = 0;
    internal const int CheckItem = 1;
    internal const int ExitItem = 2;
    internal const int StateItem = 3;
    internal const int UpdateAppsItem = 4;
    internal const int FirstProfileItem = 100;

    private Window? _window;
    private Action? _showUpdates;
    private AppUpdateNoticeKind? _pendingNotice;
    private bool _exiting;

    /// <summary>
    /// Snapshot for the menu items' click handlers - the vector changes while the menu is open, and
    /// the click has to switch to the profile from when the menu was opened.
    /// </summary>
    private IReadOnlyList<SettingsProfile> _menuProfiles = Array.Empty<SettingsProfile>();

    // The app started in the tray and the icon has existed from the first launch.
    private bool _staysInTray;

    // The last notification was a toast for something needing attention - one only a click makes
    // noticeable - so leaving waits the longer time for it (CanLeave).
    private bool _noticeWaitsForClick;
    /// <summary>
    /// MinValue makes the time since a notice far longer than ClickWait, so before any
    /// notification, leaving depends only on whether anything is busy.
    /// </summary>
    private DateTime _notifiedAtUtc = DateTime.MinValue;
    private Microsoft.UI.Dispatching.DispatcherQueueTimer? _leaveTimer;

    private readonly ISystemTrayIcon _trayIcon;
    private readonly IUserPreferencesService _preferences;
    private readonly ILocalizationService _localization;
    private readonly IApplicationCloseService _closeService;
    private readonly AppUpdateMonitor _updateMonitor;
    private readonly IProfileService _profiles;
    private readonly ICoverageSummaryService _coverageSummary;
    private readonly ITaskProgressService _taskProgress;
    private readonly ILogService _logService;
    private readonly MemoryDiagnostics _memoryDiagnostics;
    private readonly IVersionService _versionService;
    private readonly UpdateCheckViewModel _updateCheck;

    /// <summary>Exactly what the icon and its menu currently say.</summary>
    private TrayStatus _status = new(AppUpdates: 0, JaltanixVersion: null, Attention: false);

    public TrayController(
        ISystemTrayIcon trayIcon,
        IUserPreferencesService preferences,
        ILocalizationService localization,
        IApplicationCloseService closeService,
        AppUpdateMonitor updateMonitor,
        IProfileService profiles,
        ICoverageSummaryService coverageSummary,
        ITaskProgressService taskProgress,
        ILogService logService,
        MemoryDiagnostics memoryDiagnostics,
        IVersionService versionService,
        UpdateCheckViewModel updateCheck)
    {
        _trayIcon = trayIcon;
        _preferences = preferences;
        _localization = localization;
        _closeService = closeService;
        _updateMonitor = updateMonitor;
        _profiles = profiles;
        _coverageSummary = coverageSummary;
        _taskProgress = taskProgress;
        _logService = logService;
        _memoryDiagnostics = memoryDiagnostics;
        _versionService = versionService;
        _updateCheck = updateCheck;
    }

    /// <summary>Called from App as soon as the main window exists. Owns the window's fate from here.</summary>
    public void Attach(Window window, Action showUpdates)
    {
        // SignalQuit's answer is remembered before the window can react to it.
        _staysInTray = TrayHost.SignalQuit();
        _window = window;
        _showUpdates = showUpdates;

        _trayIcon.Attach(WinRT.Interop.WindowNative.GetWindowHandle(window));
        _trayIcon.Invoked += OnTrayIconInvoked;
        _trayIcon.NotificationClicked += OnNotificationClicked;
        _trayIcon.MenuItemInvoked += OnMenuItemInvoked;
        window.AppWindow.Changed += OnAppWindowChanged;
        _updateMonitor.NoticeRaised += OnNoticeRaised;
        _updateMonitor.Finished += OnUpdatesFinished;
        _updateMonitor.JaltanixUpdateChecked += OnJaltanixUpdateChecked;
        _localization.LanguageChanged += OnLanguageChanged;
        _profiles.Changed += OnProfilesChanged;

        // What the last session left to show, before the startup checks say anything about now.
        _status = TrayStatus.Load(_preferences, _versionService.GetCurrentVersion());
        // Applied directly rather than through SetStatus. _status already holds the loaded value,
        // so SetStatus would see no change and draw nothing, and the loaded status needs no saving
        // back.
        ApplyStatus();

        // The window shown at start means the app is started on screen, however the trigger started it.
        if (window.AppWindow.IsVisible)
            SetStatus(_status with { Attention = false });

        // Started only after every handler is subscribed, so notices from the first checks are not
        // missed.
        _updateMonitor.Start();
    }

    /// <summary>
    /// Close with "minimize to tray" on: the window goes away and the app keeps running. The app
    /// leaves later, once nothing is running any more (LeaveWhenIdle/TryLeave).
    /// </summary>
    public bool TryHideOnClose()
    {
        // During an exit the close has to go through, so it is never turned into a hide.
        if (_exiting || !_preferences.GetPreference<bool>("CloseToTray", false))
            return false;

        // A window closed to the tray later hands over to the tray host when the app leaves,
        // rather than just ending.
        _staysInTray = true;
        HideToTray();
        LeaveWhenIdle();

        return true;
    }

    /// <summary>Hide the window and show the tray icon again, for the tray and close-to-tray settings.</summary>
    public void HideToTray()
    {
        if (_window == null)
            return;

        _window.AppWindow.Hide();
        _memoryDiagnostics.Log("hide-to-tray");

        // The menu is rebuilt before the icon appears, so it never shows a stale profile list or
        // status.
        RefreshMenu();
        _trayIcon.Show(_status.Tooltip(_localization));

        // The first time the app leaves the screen, so it is clear it is still running and where to find it again.
        if (!_preferences.GetPreference<bool>("TrayHintShown", false))
        {
            _preferences.SetPreferenceAsync("TrayHintShown", true)
                .FireAndForget(_logService, nameof(HideToTray));

            // The hint needs no click, so it only holds leaving for ToastWait.
            Notify(_localization.GetString("Tray_StillRunning_Title"), _localization.GetString("Tray_StillRunning_Message"), waitsForClick: false);
        }
    }

    /// <summary>
    /// Keep the app alive in the tray when this run was nothing but a trigger, for the CLI's --profile
    /// and --check-app-updates.
    /// </summary>
    public void StayInTray() => _staysInTray = true;

    /// <summary>
    /// Show the window for the icon double-click, the menu's "Open" and the notification click,
    /// whether it was hidden in the tray or minimized to the taskbar. The icon goes away and no
    /// notice is waiting any more.
    /// </summary>
    public void ShowWindow()
    {
        if (_window == null)
            return;

        // Restored first, so both ways out of sight, hidden and minimized, end with the window on
        // screen.
        if (_window.AppWindow.Presenter is OverlappedPresenter presenter
            && presenter.State == OverlappedPresenterState.Minimized)
        {
            presenter.Restore();
        }

        _window.AppWindow.Show();
        _window.Activate();

        // With the window on screen, no notification waits for a click any more.
        _trayIcon.Hide();
        _pendingNotice = null;
        _noticeWaitsForClick = false;
    }

    /// <summary>Take the icon off the screen without ending the app - for graceful exits the process itself still has.</summary>
    public void RemoveIcon() => _trayIcon.Hide();

    /// <summary>
    /// What the process does once another launch hands its work to the running app: what that run
    /// wanted checking and switching, whether it was only here to answer, and where the icon stands
    /// afterwards.
    /// </summary>
    public async Task RunBackgroundLaunchAsync(LaunchOptions launch)
    {
        // Only ever set, never cleared here. One tray-start launch keeps the app in the tray for
        // the rest of the run.
        if (launch.StartInTray)
            _staysInTray = true;

        // The check is awaited before the profile switch, and both before LeaveWhenIdle, so the
        // leave wait counts from the notices they raised.
        if (launch.CheckAppUpdates is { } update)
            await _updateMonitor.CheckAsync(update != AppUpdateCheckLaunch.Scheduled, update == AppUpdateCheckLaunch.Install);

        if (launch.SwitchesProfile)
            await RunCommandLineProfileAsync(launch);

        LeaveWhenIdle();
    }

    /// <summary>Nothing is running and the last notification has had its time to be clicked.</summary>
    internal static bool CanLeave(bool busy, bool noticeWaitsForClick, TimeSpan sinceNotice)
        => !busy && sinceNotice >= (noticeWaitsForClick ? ClickWait : ToastWait);

    /// <summary>
    /// How long a passively started tray stays before leaving for good: a toast for a failed check or
    /// updates waiting on consent is supposed to get clicked, so those are given longer before the
    /// icon leaves and the notification with it. Notices that do not need a click stay on the normal
    /// timeout.
    /// </summary>
    internal static readonly TimeSpan ToastWait = TimeSpan.FromSeconds(10);
    internal static readonly TimeSpan ClickWait = TimeSpan.FromMinutes(10);

    /// <summary>
    /// Leaving is only noticed on a tick, so it can come up to five seconds after the wait has run
    /// out.
    /// </summary>
    private static readonly TimeSpan LeaveCheckInterval = TimeSpan.FromSeconds(5);

    /// <summary>
    /// Leave once nothing is running and the icon has nothing waiting to be clicked, checked every
    /// few seconds. The timer starts after the notices the startup checks raised, so the wait for
    /// their clicks is measured from them. Stopping is left to the timer's own tick (TryLeave), so a
    /// reopen never loses it.
    /// </summary>
    private void LeaveWhenIdle()
    {
        if (_window == null)
            return;

        // Created and subscribed once. Later calls only start it, so repeated triggers never add
        // Tick handlers.
        if (_leaveTimer == null)
        {
            _leaveTimer = _window.DispatcherQueue.CreateTimer();
            _leaveTimer.Interval = LeaveCheckInterval;
            _leaveTimer.Tick += (_, _) => TryLeave();
        }

        _leaveTimer.Start();

        // Checked at once as well, so an app that is already idle does not wait a full interval.
        TryLeave();
    }

    private void TryLeave()
    {
        // When it can never leave - the window is in front again, or the close being checked went
        // through - there is nothing worth ticking for.
        if (_exiting || _window == null || _window.AppWindow.IsVisible)
        {
            _leaveTimer?.Stop();
            return;
        }

        // Any of the three counts as busy: a running task, a profile switch or an update check.
        if (!CanLeave(_taskProgress.IsTaskRunning || _profiles.IsBusy || _updateMonitor.IsChecking,
            _noticeWaitsForClick, DateTime.UtcNow - _notifiedAtUtc))
        {
            return;
        }

        // Stopped before leaving starts, so a tick during the awaited exit cannot start a second
        // leave. LeaveAsync also sets _exiting before its first await.
        _leaveTimer?.Stop();

        LeaveAsync().FireAndForget(_logService, nameof(TryLeave));
    }

    /// <remarks>
    /// When the app is meant to stay in the tray, the single-instance key is handed over to the tray
    /// host before this process exits. If the host does not start, the key is taken back and the app
    /// keeps running.
    /// </remarks>
    private async Task LeaveAsync()
    {
        // Set first, so TryHideOnClose stops hiding, and ExitAsync and TryLeave back off while
        // leaving runs.
        _exiting = true;

        if (_staysInTray)
        {
            // The key is released before the host starts, so the host can take it over.
            AppInstance.GetCurrent().UnregisterKey();

            if (!TrayHost.Start(_logService))
            {
                // No tray host took over, so this process keeps the key and stays.
                AppInstance.FindOrRegisterForKey("Jaltanix-SingleInstance-Key");
                // The timer was already stopped in TryLeave, so no further attempt is made until
                // LeaveWhenIdle runs again.
                _exiting = false;
                return;
            }
        }

        await _closeService.ExitAsync();
    }

    public void Dispose()
    {
        _leaveTimer?.Stop();
        _updateMonitor.NoticeRaised -= OnNoticeRaised;
        _updateMonitor.Finished -= OnUpdatesFinished;
        _updateMonitor.JaltanixUpdateChecked -= OnJaltanixUpdateChecked;
        _localization.LanguageChanged -= OnLanguageChanged;
        _profiles.Changed -= OnProfilesChanged;

        if (_window != null)
            _window.AppWindow.Changed -= OnAppWindowChanged;

        // The icon is the process's to finish with - nothing left can reopen or end the app once Exit runs.
        _trayIcon.Dispose();
    }

    /// <summary>
    /// Minimizing the window always means leaving it for the taskbar - that part is the OS's. Whether
    /// the window then also leaves for the tray is the user's setting, and it is only acted on while
    /// the window is still visible and minimized.
    /// </summary>
    private void OnAppWindowChanged(Microsoft.UI.Windowing.AppWindow sender, Microsoft.UI.Windowing.AppWindowChangedEventArgs args)
    {
        // On show only - on the hide this handler itself performs, rewriting the tooltip would
        // overwrite the notification that was just shown, and its click is what brings the window back.
        if (args.DidVisibilityChange && sender.IsVisible)
            SetStatus(_status with { Attention = false });

        // A hidden window never matches, so the Changed raised by HideToTray's own Hide does not
        // hide again.
        if (sender.IsVisible && sender.Presenter is OverlappedPresenter presenter
            && presenter.State == OverlappedPresenterState.Minimized
            && _preferences.GetPreference<bool>("MinimizeToTray", false))
        {
            HideToTray();
        }
    }

    private void OnTrayIconInvoked(object? sender, EventArgs e) => OpenFromTray();

    private void OnNotificationClicked(object? sender, EventArgs e) => OpenFromTray();

    /// <summary>Opening the app is where a notice clicked in the tray stops waiting to be clicked.</summary>
    private void OpenFromTray()
    {
        // Both are read before ShowWindow, which clears _pendingNotice. Read afterwards, a clicked
        // notice would never open the updates view.
        var pending = _pendingNotice;
        var openUpdates = _status.JaltanixVersion is not null;

        ShowWindow();

        if (pending is AppUpdateNoticeKind.CheckFailed or AppUpdateNoticeKind.Available)
            _showUpdates?.Invoke();

        // The notice is about the running app, not an app to choose from - opening the window is
        // where someone who clicked it expects to see the update offered.
        if (openUpdates)
            _updateCheck.CheckForUpdatesOnStartupAsync(true)
                .FireAndForget(_logService, nameof(OpenFromTray));
    }

    private void OnMenuItemInvoked(object? sender, int item)
    {
        switch (item)
        {
            case OpenItem:
                OpenFromTray();
                break;
            case StateItem:
                // The status line opens the app, and the updates too when apps have updates waiting.
                if (_status.Badge == TrayBadge.AppUpdates)
                    _pendingNotice = AppUpdateNoticeKind.Available;
                OpenFromTray();
                break;
            case CheckItem:
                _updateMonitor.CheckAsync(true, false)
                    .FireAndForget(_logService, nameof(OnMenuItemInvoked));
                break;
            case UpdateAppsItem:
                _updateMonitor.CheckAsync(true, true)
                    .FireAndForget(_logService, nameof(OnMenuItemInvoked));
                break;
            case ExitItem:
                ExitAsync().FireAndForget(_logService, nameof(OnMenuItemInvoked));
                break;
            default:
                // The index is checked against the snapshot the menu was built from. An id outside
                // it does nothing.
                if (item >= FirstProfileItem && item - FirstProfileItem < _menuProfiles.Count)
                    SwitchProfileAsync(_menuProfiles[item - FirstProfileItem]).FireAndForget(_logService, nameof(OnMenuItemInvoked));
                break;
        }
    }

    /// <summary>
    /// --profile in a run of an already running process, where the trigger answered instead of this
    /// process.
    /// </summary>
    private async Task RunCommandLineProfileAsync(LaunchOptions launch)
    {
        // Reapply takes precedence over any name. With no active profile, or one no longer found,
        // nothing is switched and no notice is raised.
        if (launch.ReapplyProfile)
        {
            // Re-imposes the active profile, without the caller needing to know what it is called.
            var activeId = _profiles.ActiveProfileId;
            var active = activeId is null ? null : _profiles.FindById(activeId);
            if (active != null)
                await SwitchProfileAsync(active, reapply: true);

            return;
        }

        var profile = _profiles.Find(launch.Profile);
        if (profile != null)
        {
            await SwitchProfileAsync(profile);
            return;
        }

        _logService.LogWarning($"No profile named '{launch.Profile}' to switch to");
        Notify(_localization.GetString("Profiles_Failed_Title"),
            _localization.GetString("Profiles_NotFound_Message", launch.Profile), waitsForClick: true);
    }

    private async Task SwitchProfileAsync(SettingsProfile profile, bool reapply = false)
    {
        var result = reapply
            ? await _profiles.ReapplyAsync(profile)
            : await _profiles.SwitchAsync(profile);

        if (result == null) // A switch already in progress, or the app closing.
            return;

        // Attention set here stays until the window is shown.
        if (!result.Success || result.NeedsRestart.Count > 0)
            SetStatus(_status with { Attention = true });

        if (!result.Success)
        {
            Notify(_localization.GetString("Profiles_Failed_Title"),
                result.NotApplied.Count == 1
                    ? _localization.GetString("Profiles_Failed_MessageOne", profile.Name)
                    : _localization.GetString("Profiles_Failed_Message", profile.Name, result.NotApplied.Count),
                waitsForClick: true);
        }
        else if (result.NeedsRestart.Count > 0)
        {
            Notify(_localization.GetString("Profiles_RestartNeeded_Title"),
                _localization.GetString("Profiles_RestartNeeded_Message", profile.Name), waitsForClick: true);
        }
        else if (!reapply
            && await _profiles.LoadAsync(profile) is { } file
            && await _coverageSummary.TakeProfileReminderAsync(profile, file) is var missing
            && missing > 0)
        {
            // A reminder of what the switch could not reach.
            Notify(_localization.GetString("Profiles_Reminder_Title"),
                _localization.GetString("Profiles_Reminder_Toast", profile.Name, missing), waitsForClick: true);
        }
    }

    /// <summary>
    /// Every notification the icon raises goes through here, so the wait before leaving always
    /// counts from the latest one.
    /// </summary>
    private void Notify(string title, string message, bool waitsForClick)
    {
        // The flag is ORed, so a later plain notice never shortens the wait set by a click-waiting
        // one, while the clock restarts from the latest notice. For example, a failed check
        // followed two minutes later by the tray hint waits ten minutes from the hint. Only
        // ShowWindow clears the flag.
        _noticeWaitsForClick |= waitsForClick;
        _notifiedAtUtc = DateTime.UtcNow;

        _trayIcon.ShowNotification(title, message);
    }

    public async Task ExitAsync()
    {
        // Re-entrant calls are ignored outright.
        if (_exiting)
            return;

        _exiting = true;

        // With the window hidden and no task running, the app exits without showing it. Otherwise
        // the window is shown so the close checks can ask.
        if (_window?.AppWindow is { IsVisible: false } && !_taskProgress.IsTaskRunning)
        {
            await _closeService.ExitWithoutWindowAsync();
            return;
        }

        ShowWindow();

        // A close that did not go through clears the flag, so close-to-tray, leaving and a later
        // Exit work again.
        if (!(await _closeService.CheckOperationsAndCloseAsync()).Success)
            _exiting = false;
    }

    /// <summary>A check's outcome, raised after every one so the icon says what the ones given no notice still found.</summary>
    private void OnNoticeRaised(object? sender, AppUpdateNotice notice)
    {
        // Each notice replaces the kind before it. Only the latest decides whether a click opens
        // the updates view.
        _pendingNotice = notice.Kind;

        if (notice.Kind == AppUpdateNoticeKind.CheckFailed)
            SetStatus(_status with { Attention = true });

        Notify(notice.Title, notice.Message,
            waitsForClick: notice.Kind is AppUpdateNoticeKind.CheckFailed or AppUpdateNoticeKind.Available);
    }

    /// <summary>What the apps updater tried and left pending is what the icon has waiting from now on.</summary>
    private void OnUpdatesFinished(object? sender, AppUpdateOutcome outcome)
        => SetStatus(_status with { AppUpdates = outcome.Pending, Attention = _status.Attention || outcome.InstallFailed });

    /// <summary>
    /// A check for the running app found a release the other checks leave alone. The icon remembers
    /// that version in the preferences, so the marker - and the notification, when it is new - holds
    /// until this version itself has been installed.
    /// </summary>
    private void OnJaltanixUpdateChecked(object? sender, string version)
    {
        RecordJaltanixUpdateAsync(version).FireAndForget(_logService, nameof(OnJaltanixUpdateChecked));
    }

    private async Task RecordJaltanixUpdateAsync(string version)
    {
        var current = _versionService.GetCurrentVersion();
        var isNew = await TrayStatus.RecordJaltanixUpdateAsync(_preferences, version, current);

        // The preference is the status's source of truth from here on.
        _status = TrayStatus.Load(_preferences, current);

        // ApplyStatus rather than SetStatus, since _status already equals what was just loaded and
        // the preference has already been written.
        ApplyStatus();

        // The balloon only for a new version, and only outside the window.
        if (isNew && _window?.AppWindow is { IsVisible: false })
        {
            Notify(_localization.GetString("Tray_JaltanixUpdate_Title"),
                _localization.GetString("Tray_JaltanixUpdate_Message", version), waitsForClick: true);
        }
    }

    /// <summary>
    /// The displayed status follows the changed value - called exactly when one of the displayed
    /// sources (an AppUpdateOutcome, a profile result or the Jaltanix preference) moved, so a
    /// tooltip without a reason cannot come up.
    /// </summary>
    private void SetStatus(TrayStatus status)
    {
        // TrayStatus compares by value, so an unchanged status is neither saved nor redrawn. The
        // save is not awaited.
        if (status == _status)
            return;

        _status = status;
        status.SaveAsync(_preferences).FireAndForget(_logService, nameof(SetStatus));

        ApplyStatus();
    }

    /// <summary>The icon, its tooltip and its menu always show one status - never half of an old one and half of a new one.</summary>
    private void ApplyStatus()
    {
        _trayIcon.SetBadge(_status.Badge, _status.Tooltip(_localization));
        RefreshMenu();
    }

    private void OnLanguageChanged(object? sender, EventArgs e)
    {
        ApplyStatus();
    }

    private void OnProfilesChanged(object? sender, EventArgs e) => RefreshMenu();

    /// <summary>
    /// The profile check marks the active profile, or none once the last switch did not apply.
    /// </summary>
    private void RefreshMenu()
    {
        // The snapshot is taken in the same call that sets the menu, so click ids always index the
        // list that menu shows.
        _menuProfiles = _profiles.GetProfiles();

        // The popup's own theme follows the theme preference.
        _trayIcon.SetMenuTheme(TrayStatus.MenuThemeFor(_preferences.GetPreference("Theme", string.Empty)));

        // After a failed switch, no profile is checked.
        _trayIcon.SetMenu(BuildMenu(_localization, _menuProfiles, _profiles.LastSwitchFailed ? null : _profiles.ActiveProfileId,
            _profiles.IsBusy, _status));
    }

    /// <summary>
    /// The tray menu, built from the status the controller displays - the status line appears only
    /// when there is something to say, and the Update apps item only while apps have updates waiting.
    /// Profiles sit in a submenu and count up from FirstProfileItem.
    /// </summary>
    internal static IReadOnlyList<TrayMenuItem> BuildMenu(
        ILocalizationService localization, IReadOnlyList<SettingsProfile> menuProfiles, string? activeId, bool busy, TrayStatus status)
    {
        // Profiles are disabled while a switch is running, so a second one cannot be started from
        // the menu.
        var profileItems = menuProfiles
            .Select((profile, i) => new TrayMenuItem(profile.Name, FirstProfileItem + i, Checked: profile.Id == activeId, Enabled: !busy))
            .ToList();

        List<TrayMenuItem> items = [];

        // What is waiting now, when anything is.
        var text = status.Text(localization);
        // With nothing to say, neither the status line nor its separator appears.
        if (text is not null)
        {
            items.Add(new TrayMenuItem(text, StateItem));
            items.Add(TrayMenuItem.Separator);
        }

        items.Add(new TrayMenuItem(localization.GetString("Tray_Open"), OpenItem));
        items.Add(new TrayMenuItem(localization.GetString("Tray_SwitchProfile"), Children: profileItems));

        if (status.AppUpdates > 0)
            items.Add(new TrayMenuItem(localization.GetString("Tray_Menu_UpdateApps", status.AppUpdates), UpdateAppsItem));

        items.Add(new TrayMenuItem(localization.GetString("Tray_CheckForUpdates"), CheckItem));
        items.Add(TrayMenuItem.Separator);
        items.Add(new TrayMenuItem(localization.GetString("Tray_Exit"), ExitItem));

        return items;
    }
}
