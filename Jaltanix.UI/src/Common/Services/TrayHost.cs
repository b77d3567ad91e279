using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.Extensions.DependencyInjection;
using Jaltanix.Core.Features.Common.Constants;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Infrastructure.Extensions.DI;
using Jaltanix.UI.Features.Common.Models;
using Jaltanix.UI.Features.Common.Utilities;
using Jaltanix.UI.Features.SoftwareApps.Services;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.UI.Shell;
using Windows.Win32.UI.WindowsAndMessaging;

namespace Jaltanix.UI.Features.Common.Services;

/// <summary>
/// The tray process. It owns the tray icon for its whole life:
/// a window, a <see cref="SystemTrayIcon"/> and a message loop.
/// </summary>
internal sealed class TrayHost
{
    private static readonly TimeSpan IdleDelay = TimeSpan.FromSeconds(30);

    internal static readonly string[] StringPrefixes = ["Tray_", "Profiles_"];

    internal static readonly string[] ScheduledCheckArguments =
        ["--check-app-updates", "Scheduled", "--tray"];

    private SystemTrayIcon _icon = null!;
    private IUserPreferencesService _preferences = null!;
    private ILocalizationService _localization = null!;
    private IReadOnlyList<SettingsProfile> _profiles = null!;
    private IVersionService _versionService = null!;
    private ISupportAskSchedule _supportAsk = null!;
    private Task? _idleMaintenance;
    private ILogService _logService = null!;

    private const string MutexName = "Local\\Jaltanix-TrayHost";
    private const string QuitEventName = "Local\\Jaltanix-TrayHost-Quit";
    private const string HandOffVariable = "JALTANIX_TRAY_HANDOFF";

    private const nuint SubclassId = 2;
    private const nuint CheckTimer = 1;
    private const nuint IdleTimer = 2;
    private const uint JaltanixCheckedMessage = WindowMessages.WM_APP + 2;

    private HWND _hwnd;
    private SUBCLASSPROC? _subclassProc;
    private TrayStatus _status = new();

    public TrayHost(
        SystemTrayIcon icon,
        IUserPreferencesService preferences,
        ILocalizationService localization,
        IReadOnlyList<SettingsProfile> profiles,
        IVersionService versionService,
        ISupportAskSchedule supportAsk,
        Task? maintenance,
        ILogService logService)
    {
        _icon = icon;
        _preferences = preferences;
        _localization = localization;
        _profiles = profiles;
        _versionService = versionService;
        _supportAsk = supportAsk;
        _idleMaintenance = maintenance;
        _logService = logService;
    }

    /// <summary>
    /// Starts the tray host as its own process.
    /// </summary>
    public static bool Start(ILogService logService)
    {
        var info = StartInfo(["--tray"]);
        info.Environment[HandOffVariable] = "1";
        try
        {
            using var _ = Process.Start(info);
            return true;
        }
        catch (System.ComponentModel.Win32Exception exception)
        {
            logService.LogError("Could not start the tray host", exception);
            return false;
        }
    }

    /// <summary>
    /// Asks a running tray host to exit.
    /// </summary>
    public static bool SignalQuit()
    {
        if (!EventWaitHandle.TryOpenExisting(QuitEventName, out var quit))
        {
            return false;
        }
        using (quit)
        {
            quit.Set();
        }
        return true;
    }

    public static void Run(Func<bool> mainInstanceRunning, bool maintain)
    {
        // Only the first process to create the mutex carries on; a second tray returns at once, so
        // at most one icon exists per session.
        using var instance = new Mutex(true, MutexName, out var first);
        if (!first)
        {
            return;
        }

        // Created before the check so a quit request cannot slip through
        // between the two: anything sent after this is held until the loop runs.
        using var quit = new EventWaitHandle(false, EventResetMode.AutoReset, QuitEventName);
        // When the main app is already running the tray exits without an icon, still holding the
        // mutex until return so a racing tray also stops.
        if (mainInstanceRunning())
        {
            return;
        }

        // The hand-off variable is set only by Start, so a tray launched by the main app checks
        // after one normal tick; a tray started any other way waits the longer first-check delay.
        var firstCheck = Environment.GetEnvironmentVariable(HandOffVariable) is null
            ? AppUpdateMonitor.FirstCheckDelay
            : AppUpdateMonitor.Tick;
        // Cleared so the main app and other processes launched from this tray do not inherit it
        // and mistake themselves for a hand-off.
        Environment.SetEnvironmentVariable(HandOffVariable, null);

        using var services = StartServices(out var logService);
        var preferences = services.GetRequiredService<IUserPreferencesService>();
        var localization = services.GetRequiredService<ILocalizationService>();
        // Only its own prefixes: the tray never needs the rest of the strings.
        localization.KeepOnly(StringPrefixes);
        localization.SetLanguage(preferences.GetPreference<string>("Language", "en"));

        var fileSystem = services.GetRequiredService<IFileSystemService>();
        var profiles = ProfileService.List(
            localization,
            fileSystem,
            ProfileService.FolderFor(services.GetRequiredService<IInteractiveUserService>(), fileSystem));

        // Maintenance runs on the pool alongside the message loop; the process waits for it after
        // the loop ends so a quit never cuts a pass short.
        var maintenanceTask = maintain
            ? Task.Run(() => MaintainAsync(services.GetRequiredService<IBackgroundTaskService>(), logService))
            : null;

        var host = new TrayHost(
            new SystemTrayIcon(logService),
            preferences,
            localization,
            profiles,
            services.GetRequiredService<IVersionService>(),
            services.GetRequiredService<ISupportAskSchedule>(),
            maintenanceTask,
            logService);
        host.RunLoop(quit, firstCheck);
        // Blocks after the window and icon are gone, so an exit looks immediate while maintenance
        // finishes.
        maintenanceTask?.Wait();
    }

    /// <summary>
    /// Runs one maintenance pass and returns. For a process that has nothing to
    /// show: no invisible window, no icon.
    /// </summary>
    public static void RunMaintenance()
    {
        using var services = StartServices(out var logService);
        logService.LogInformation("Keeping removed apps removed: run starting");
        MaintainAsync(services.GetRequiredService<IBackgroundTaskService>(), logService).GetAwaiter().GetResult();
    }

    private static ServiceProvider StartServices(out ILogService logService)
    {
        var services = new ServiceCollection().AddInfrastructureServices().BuildServiceProvider();
        logService = services.GetRequiredService<ILogService>();
        logService.StartLog();
        return services;
    }

    /// <summary>
    /// Arguments are passed as a list so a profile name is quoted by the
    /// platform rather than by string concatenation — a name containing a quote
    /// would otherwise change which profile this launches.
    /// </summary>
    private static ProcessStartInfo StartInfo(IEnumerable<string> arguments)
    {
        var info = new ProcessStartInfo(Environment.ProcessPath!) { UseShellExecute = false };
        foreach (var argument in arguments)
        {
            info.ArgumentList.Add(argument);
        }
        return info;
    }

    private static async Task MaintainAsync(IBackgroundTaskService backgroundTasks, ILogService logService)
    {
        try
        {
            await backgroundTasks.MaintainAsync();
        }
        catch (Exception exception)
        {
            logService.LogError("Keeping removed apps removed failed", exception);
        }
    }

    /// <summary>
    /// The command line the main app is started with for a tray menu item,
    /// or null when the item starts nothing.
    /// </summary>
    internal static string[]? ArgumentsFor(int item, IReadOnlyList<SettingsProfile> profiles) => item switch
    {
        TrayController.OpenItem or TrayController.StateItem => [],
        TrayController.CheckItem => ["--check-app-updates", "Manual", "--tray"],
        TrayController.UpdateAppsItem => ["--check-app-updates", "Install", "--tray"],
        >= TrayController.FirstProfileItem when item - TrayController.FirstProfileItem < profiles.Count => ["--profile", profiles[item - TrayController.FirstProfileItem].Id, "--tray"],
        _ => null,
    };

    private void RunLoop(WaitHandle quit, TimeSpan firstCheck)
    {
        _hwnd = PInvoke.CreateWindowEx(
            WINDOW_EX_STYLE.WS_EX_LEFT,
            "STATIC",
            "Jaltanix",
            WINDOW_STYLE.WS_OVERLAPPED,
            0, 0, 0, 0,
            HWND.Null, null, null, null);
        if (_hwnd.IsNull)
        {
            _logService.LogError("Could not create the tray window");
            return;
        }

        // Kept in a field so the delegate outlives the native subclass; a local could be collected
        // while Windows still calls it.
        _subclassProc = WindowProc;
        unsafe
        {
            PInvoke.SetWindowSubclass(_hwnd, _subclassProc, SubclassId, 0);
        }
        _icon.Attach(_hwnd);
        _icon.Invoked += (_, _) => Launch([]);
        _icon.NotificationClicked += (_, _) => Launch([]);
        _icon.MenuItemInvoked += OnMenuItemInvoked;
        // Any preference value other than the two native theme names falls back to the system
        // theme.
        _icon.SetMenuTheme(TrayStatus.MenuThemeFor(_preferences.GetPreference<string>("Theme", string.Empty)));
        ApplyStatus();
        _icon.Show(_status.Tooltip(_localization));

        // The still-running hint is shown once; the flag is saved first, so a failed notification
        // is not retried.
        if (!_preferences.GetPreference<bool>("TrayHintShown", false))
        {
            _preferences.SetPreferenceAsync("TrayHintShown", true)
                .FireAndForget(_logService, nameof(RunLoop));
            _icon.ShowNotification(
                _localization.GetString("Tray_StillRunning_Title"),
                _localization.GetString("Tray_StillRunning_Message"));
        }

        // The first check uses the delay chosen in Run; after that WindowProc rearms the timer
        // with the normal tick.
        PInvoke.SetTimer(_hwnd, CheckTimer, (uint)firstCheck.TotalMilliseconds, null);

        // Copied so the pool callback captures the handle value, not this instance.
        var hwnd = _hwnd;
        // Runs on a pool thread, so it only posts WM_CLOSE and leaves every window and icon call
        // to the loop's thread.
        var quitRegistration = ThreadPool.RegisterWaitForSingleObject(quit, (_, _) =>
        {
            PInvoke.PostMessage(hwnd, WindowMessages.WM_CLOSE, default, default);
        }, null, Timeout.Infinite, executeOnlyOnce: true);

        // Posts WM_NULL when maintenance ends, which wakes the loop and restarts the idle
        // countdown.
        WakeWhenDone(_idleMaintenance);

        // GetMessage returns 0 after PostQuitMessage and -1 on error; either ends the loop.
        while (PInvoke.GetMessage(out var message, HWND.Null, 0, 0).Value > 0)
        {
            // Every message except the idle timer's own restarts the idle countdown.
            if (message.message != WindowMessages.WM_TIMER || message.wParam.Value != IdleTimer)
            {
                PInvoke.SetTimer(_hwnd, IdleTimer, (uint)IdleDelay.TotalMilliseconds, null);
            }
            PInvoke.TranslateMessage(in message);
            PInvoke.DispatchMessage(in message);
        }

        // Teardown order: stop the quit callback from posting, remove the icon while the window
        // still exists, then unhook the subclass before destroying the window.
        quitRegistration.Unregister(null);
        _icon.Dispose();
        PInvoke.RemoveWindowSubclass(_hwnd, _subclassProc, SubclassId);
        PInvoke.DestroyWindow(_hwnd);
    }

    private void WakeWhenDone(Task? work)
    {
        // The continuation runs whether the task succeeds, faults or is cancelled, so the loop is
        // woken in every case.
        work?.ContinueWith(
            _ => PInvoke.PostMessage(_hwnd, WindowMessages.WM_NULL, default, default),
            TaskScheduler.Default);
    }

    private void ApplyStatus()
    {
        // Reloaded from preferences on each call, so writes made from pool threads are picked up
        // here on the loop's thread.
        _status = TrayStatus.Load(_preferences, _versionService.GetCurrentVersion());
        _icon.SetBadge(_status.Badge, _status.Tooltip(_localization));
        _icon.SetMenu(TrayController.BuildMenu(_localization, _profiles, ActiveProfileId(), false, _status));
    }

    /// <summary>
    /// Checks for a new version, records it and, when allowed, starts its install.
    /// </summary>
    private async Task CheckJaltanixUpdateAsync(bool mayInstall)
    {
        var (available, version) = await AppUpdateMonitor.CheckJaltanixAsync(
            _versionService, _preferences, DateTime.UtcNow);
        if (!available)
        {
            return;
        }

        // Recorded even when the install starts, so the badge survives if the install does not
        // finish.
        var announce = await TrayStatus.RecordJaltanixUpdateAsync(_preferences, version!, _versionService.GetCurrentVersion());

        if (mayInstall)
        {
            // On a started install the tray closes itself and shows no balloon.
            if (await TryInstallJaltanixUpdateAsync(version!))
            {
                return;
            }
        }
        // PostMessage of a constant is safe from a pool thread and keeps every
        // touch of the window and the icon on this loop's thread.
        PInvoke.PostMessage(_hwnd, JaltanixCheckedMessage, new WPARAM(announce ? 1u : 0u), default);
    }

    private async Task<bool> TryInstallJaltanixUpdateAsync(string version)
    {
        // No install while maintenance is still running.
        if (_idleMaintenance is { IsCompleted: false }
            || !AppUpdateMonitor.JaltanixAutoInstallIsDue(_preferences, version)
            || !await AppUpdateMonitor.StartJaltanixInstallAsync(_versionService, _preferences, version, _logService))
        {
            return false;
        }

        // The tray closes so the installer can replace the running program.
        PInvoke.PostMessage(_hwnd, WindowMessages.WM_CLOSE, default, default);
        return true;
    }

    /// <summary>
    /// No profile is shown as active while the last switch has failed.
    /// </summary>
    private string? ActiveProfileId() =>
        ProfileService.LastSwitchFailedIn(_preferences)
            ? null
            : ProfileService.ActiveProfileIdIn(_preferences);

    private void OnMenuItemInvoked(object? sender, int item)
    {
        // Item 2 is exit and starts no process; ArgumentsFor returns null for it.
        if (item == TrayController.ExitItem)
        {
            ExitAsync().FireAndForget(_logService, nameof(OnMenuItemInvoked));
            return;
        }

        var arguments = ArgumentsFor(item, _profiles);
        if (arguments is not null)
        {
            Launch(arguments);
        }
    }

    /// <summary>
    /// Hands the exit to the main app when its support prompt is due;
    /// otherwise closes the tray directly.
    /// </summary>
    private async Task ExitAsync()
    {
        // Launch must also succeed; if the main app cannot start, the tray closes itself so exit
        // always happens.
        if (await ApplicationCloseService.AskIsDueAsync(_supportAsk, _logService)
            && Launch(["--exit"]))
        {
            return;
        }
        PInvoke.PostMessage(_hwnd, WindowMessages.WM_CLOSE, default, default);
    }

    private bool Launch(string[] arguments)
    {
        try
        {
            // A null process still counts as a start; only a Win32Exception returns false.
            using var process = Process.Start(StartInfo(arguments));
            if (process is not null)
            {
                // The main process raises its own window, and asks to be
                // brought forward when one is already running.
                PInvoke.AllowSetForegroundWindow((uint)process.Id);
            }
            return true;
        }
        catch (System.ComponentModel.Win32Exception exception)
        {
            _logService.LogError("Could not start Jaltanix", exception);
            return false;
        }
    }

    private LRESULT WindowProc(HWND hwnd, uint message, WPARAM wParam, LPARAM lParam, nuint subclassId, nuint refData)
    {
        switch (message)
        {
            case WindowMessages.WM_TIMER when wParam.Value == CheckTimer:
                // The app update check runs in the main app; the check for a
                // new version of this program runs here.
                PInvoke.SetTimer(_hwnd, CheckTimer, (uint)AppUpdateMonitor.Tick.TotalMilliseconds, null);
                {
                    // Launch runs only when the app check is due, because && stops early; a failed
                    // launch counts as not running.
                    var appCheckLaunched = AppUpdateMonitor.IsDue(_preferences, DateTime.UtcNow) && Launch(ScheduledCheckArguments);
                    // An install is only started here when the main app was
                    // not just launched for its own check.
                    var work = AppUpdateMonitor.JaltanixCheckIsDue(_preferences, DateTime.UtcNow)
                        ? CheckJaltanixUpdateAsync(mayInstall: !appCheckLaunched)
                        // A version found earlier may still be installed here.
                        : appCheckLaunched
                            ? null
                            : TryInstallJaltanixUpdateAsync(_status.JaltanixVersion!);
                    if (work is not null)
                    {
                        work.FireAndForget(_logService, nameof(WindowProc));
                    }
                    // Safe with null work; the loop is only woken when there is a task.
                    WakeWhenDone(work);
                }
                return 0;

            case WindowMessages.WM_TIMER when wParam.Value == IdleTimer:
                // One-shot: killed here and rearmed by the next non-idle message, so memory is
                // released once per idle stretch.
                PInvoke.KillTimer(_hwnd, IdleTimer);
                // Returns unused native memory while the tray waits, off this thread.
                Task.Run(NativeHeaps.ReleaseAllWhileIdle)
                    .FireAndForget(_logService, nameof(WindowProc));
                return 0;

            case JaltanixCheckedMessage:
                ApplyStatus();
                // A version is announced only the first time it is found.
                if (wParam.Value == 1)
                {
                    _icon.ShowNotification(
                        _localization.GetString("Tray_JaltanixUpdate_Title"),
                        _localization.GetString("Tray_JaltanixUpdate_Message", _status.JaltanixVersion!));
                }
                return 0;

            case WindowMessages.WM_CLOSE:
                // Ends GetMessage; the cleanup after the loop runs on this thread.
                PInvoke.PostQuitMessage(0);
                return 0;
        }
        return PInvoke.DefSubclassProc(hwnd, message, wParam, lParam);
    }
}

/// <summary>
/// What the tray icon is saying about the install: the menu, the tooltip and
/// the icon are three views of this one state.
/// </summary>
internal sealed record TrayStatus(
    int AppUpdates = 0,
    string? JaltanixVersion = null,
    bool Attention = false)
{
    /// <summary>
    /// The tooltip used while nothing is waiting.
    /// </summary>
    internal const string PlainTooltip = "Jaltanix";

    /// <summary>
    /// Worked example: Attention false, JaltanixVersion "v2", AppUpdates 3 gives JaltanixUpdate;
    /// with JaltanixVersion null it gives AppUpdates.
    /// </summary>
    public TrayBadge Badge => Resolve(Attention, JaltanixVersion, AppUpdates);

    /// <summary>
    /// Attention outranks both updates, and a new version outranks app updates.
    /// </summary>
    internal static TrayBadge Resolve(bool attention, string? jaltanixVersion, int appUpdates) =>
        attention ? TrayBadge.Attention :
        jaltanixVersion is not null ? TrayBadge.JaltanixUpdate :
        appUpdates > 0 ? TrayBadge.AppUpdates :
        TrayBadge.None;

    /// <summary>
    /// The line describing the current badge, or null when there is none.
    /// </summary>
    public string? Text(ILocalizationService localization) => Badge switch
    {
        TrayBadge.Attention => localization.GetString("Tray_State_Attention"),
        TrayBadge.JaltanixUpdate => localization.GetString("Tray_State_JaltanixUpdate", JaltanixVersion!),
        TrayBadge.AppUpdates => localization.GetString("Tray_State_AppUpdates", AppUpdates),
        _ => null,
    };

    public string Tooltip(ILocalizationService localization) =>
        Text(localization) ?? PlainTooltip;

    public static TrayStatus Load(IUserPreferencesService preferences, VersionInfo current)
    {
        // Empty string stands for no recorded version and is never parsed.
        var jaltanix = preferences.GetPreference<string>("TrayJaltanixUpdate", string.Empty);
        return new TrayStatus(
            AppUpdates: preferences.GetPreference<int>("TrayAppUpdates", 0),
            // A recorded version no newer than the running one is dropped.
            JaltanixVersion: jaltanix.Length > 0 && VersionInfo.FromTag(jaltanix).IsNewerThan(current) ? jaltanix : null,
            Attention: preferences.GetPreference<bool>("TrayAttention", false));
    }

    public async Task SaveAsync(IUserPreferencesService preferences)
    {
        // Three separate writes; a reader between them can see a mix of old and new values.
        await preferences.SetPreferenceAsync("TrayAppUpdates", AppUpdates);
        await preferences.SetPreferenceAsync("TrayJaltanixUpdate", JaltanixVersion ?? string.Empty);
        await preferences.SetPreferenceAsync("TrayAttention", Attention);
    }

    /// <summary>
    /// Whether a version has not been announced yet.
    /// </summary>
    internal static bool IsNewNotice(string? version, string? lastNotified) =>
        version is not null && version != lastNotified;

    /// <summary>
    /// Records the version and returns true exactly once per version: the badge
    /// is rewritten on every pass, the balloon is not.
    /// </summary>
    public static async Task<bool> RecordJaltanixUpdateAsync(
        IUserPreferencesService preferences, string version, VersionInfo current)
    {
        // Existing app-update count and attention flag are kept; only the version is replaced.
        await (Load(preferences, current) with { JaltanixVersion = version }).SaveAsync(preferences);

        // Compared as strings, so the same version written with a different tag spelling is
        // announced again.
        if (!IsNewNotice(version, preferences.GetPreference<string>("LastNotifiedJaltanixUpdate", string.Empty)))
        {
            return false;
        }
        await preferences.SetPreferenceAsync("LastNotifiedJaltanixUpdate", version);
        return true;
    }

    internal static TrayMenuTheme MenuThemeFor(string themePreference) => themePreference switch
    {
        "DarkNative" => TrayMenuTheme.Dark,
        "LightNative" => TrayMenuTheme.Light,
        _ => TrayMenuTheme.System,
    };
}
