using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Enums;
using Jaltanix.UI.Features.SoftwareApps.ViewModels;

namespace Jaltanix.UI.Features.SoftwareApps.Services;

/// <summary>
/// Watches installed apps for updates: the first tick comes two minutes after launch, then one
/// every 30 minutes, and each tick checks when the chosen frequency says a check is due. How a
/// found update is treated is the user's preference: <see cref="AppUpdateAction.Notify"/> only
/// tells them, while <see cref="AppUpdateAction.Install"/> installs them.
/// Each batch is announced once, however long it stays unhandled.
/// </summary>
public sealed class AppUpdateMonitor(ExternalAppsViewModel externalApps, WindowsAppsViewModel windowsApps,
    IUserPreferencesService preferences, ILocalizationService localization, IVersionService versionService,
    TimeProvider time, ILogService logService) : IDisposable
{
    /// <summary>
    /// Poll interval after the first tick; the frequency preference only decides whether a tick
    /// does any work, so a daily check can land up to 30 minutes late.
    /// </summary>
    internal static readonly TimeSpan Tick = TimeSpan.FromMinutes(30);
    internal static readonly TimeSpan FirstCheckDelay = TimeSpan.FromMinutes(2);

    private CancellationTokenSource? _cts;

    // The pass in flight; a second caller joins it instead of starting another.
    private Task<bool>? _check;

    public event EventHandler<AppUpdateNotice>? NoticeRaised;

    /// <summary>
    /// Raised once an update pass ends (<c>Pending</c> remaining unhandled),
    /// so the header can go back to its normal chrome.
    /// </summary>
    public event EventHandler<AppUpdateOutcome>? Finished;

    /// <summary>
    /// Raised on every real (not throttled, not failed) Jaltanix update check with the discovered
    /// version (<c>null</c> when up to date). Always raised, unlike external-app notices (which are
    /// notify-once), so a Jaltanix update surfaces at every opportunity.
    /// </summary>
    public event EventHandler<string?>? JaltanixUpdateChecked;

    /// <summary>Whether a check is running, whoever started it.</summary>
    public bool IsChecking => _check != null;

    public void Start()
    {
        // Start is idempotent while running; after Dispose clears the source, a later Start begins
        // a fresh loop.
        if (_cts != null)
        {
            return;
        }

        _cts = new CancellationTokenSource();
        RunAsync(_cts.Token).FireAndForget(logService);
    }

    /// <summary>
    /// Whether a background check is due under the chosen frequency, given when the last one ran.
    /// </summary>
    internal static bool IsDue(
        AppUpdateCheckFrequency frequency, DateTime? lastCheckUtc, DateTime nowUtc) => frequency switch
    {
        AppUpdateCheckFrequency.Daily => !lastCheckUtc.HasValue || nowUtc - lastCheckUtc.Value >= TimeSpan.FromDays(1),
        AppUpdateCheckFrequency.Weekly => !lastCheckUtc.HasValue || nowUtc - lastCheckUtc.Value >= TimeSpan.FromDays(7),

        // Never: the poll is the whole mechanism, so this is the off switch.
        _ => false
    };

    internal static bool IsDue(IUserPreferencesService preferences, DateTime nowUtc) =>
        IsDue(preferences.GetPreference("AppUpdateCheckFrequency", AppUpdateCheckFrequency.Daily),
            LastCheckUtc(preferences, "LastAppUpdateCheck"), nowUtc);

    /// <summary>
    /// Whether a background tick should check for a Jaltanix update at all.
    /// Fixed daily cadence, independent of the external-app frequency.
    /// </summary>
    internal static bool JaltanixCheckIsDue(IUserPreferencesService preferences, DateTime nowUtc) =>
        IsDue(AppUpdateCheckFrequency.Daily, LastCheckUtc(preferences, "LastJaltanixUpdateCheck"), nowUtc);

    /// <summary>
    /// Whether a discovered Jaltanix update should be installed on its own: only while the action
    /// is <c>Install</c> and only once per version (the install relaunches the app, which would
    /// otherwise start the loop over).
    /// </summary>
    internal static bool JaltanixAutoInstallIsDue(IUserPreferencesService preferences, string? version) =>
        !string.IsNullOrEmpty(version) &&
        preferences.GetPreference("JaltanixUpdateAction", AppUpdateAction.Notify) == AppUpdateAction.Install &&
        version != preferences.GetPreference("LastJaltanixAutoInstall", string.Empty);

    /// <summary>
    /// Installs a Jaltanix update and relaunches into the new version. The version is recorded
    /// before installing because the relaunch would end the check that
    /// <see cref="JaltanixAutoInstallIsDue"/> runs in. Returns whether the install started.
    /// </summary>
    internal static async Task<bool> StartJaltanixInstallAsync(
        IVersionService versionService, IUserPreferencesService preferences, string version, ILogService logService)
    {
        await preferences.SetPreferenceAsync("LastJaltanixAutoInstall", version);
        try
        {
            // No cancellation token here, so Dispose does not interrupt an install that has begun.
            await versionService.DownloadAndInstallUpdateAsync(default);
            versionService.LaunchInstallerAndRestart(true);
            return true;
        }
        catch (Exception exception)
        {
            // The version stays recorded even on failure, so the same version is not
            // auto-installed again; a newer version is.
            logService.LogError("Installing the Jaltanix update automatically failed", exception);
            return false;
        }
    }

    /// <summary>
    /// One check for a Jaltanix update: whether it could be verified, and the version to surface
    /// (<c>null</c> when up to date). A real check moves the last-checked stamp forward even when
    /// nothing is newer, so the next tick does not repeat it soon after.
    /// </summary>
    internal static async Task<(bool Checked, string? UpdateVersion)> CheckJaltanixAsync(
        IVersionService versionService, IUserPreferencesService preferences, DateTime nowUtc)
    {
        var latest = await versionService.CheckForUpdateAsync();
        if (string.IsNullOrEmpty(latest.Version))
        {
            return (false, null); // unverifiable: tomorrow's tick tries again
        }

        await preferences.SetPreferenceAsync("LastJaltanixUpdateCheck",
            nowUtc.ToString("o", System.Globalization.CultureInfo.InvariantCulture));
        // A verified check with nothing newer yields (true, null), which still raises
        // JaltanixUpdateChecked.
        return (true, latest.IsUpdateAvailable ? latest.Version : null);
    }

    /// <summary>
    /// Runs an update pass for the installed-apps pages.
    /// A second call while one is in flight joins it; <paramref name="manual"/> presses still
    /// get the result reported. <paramref name="install"/> is the menu's Update all, which
    /// updates now whatever the preference says.
    /// </summary>
    public async Task CheckAsync(bool manual, bool install = false)
    {
        if (_check != null)
        {
            if (manual)
            {
                // RunCheckAsync catches everything and returns a bool, so awaiting the shared task
                // here does not throw.
                ReportRows(await _check); // joining, so the one reporting is not ours
            }

            return;
        }

        _check = RunCheckAsync(manual, install);
        try
        {
            await _check;
        }
        finally
        {
            // Cleared in finally so a failed or finished pass never blocks the next caller.
            _check = null;
        }
    }

    /// <summary>
    /// Refreshes the install state and the update markers without installing or announcing
    /// anything. Joins a pass in flight rather than running its own.
    /// </summary>
    public async Task RefreshAsync()
    {
        if (_check != null)
        {
            // The joined pass's result is discarded; a refresh reports nothing of its own.
            await _check;
            return;
        }

        _check = RefreshRowsAsync();
        try
        {
            await _check;
        }
        finally
        {
            _check = null;
        }
    }

    private async Task<bool> RefreshRowsAsync()
    {
        try
        {
            // The second scan runs only when the first fails, so at most two attempts.
            if (!await ScanRowsAsync() && !await ScanRowsAsync()) // one retry
            {
                return false;
            }

            // Untimestamped: a manual check right after the page opens still runs its own.
            Finished?.Invoke(this, new AppUpdateOutcome(UpdatableRows().Count(), false));
            return true;
        }
        catch (Exception exception)
        {
            logService.LogError("App update refresh failed", exception);
            return false;
        }
    }

    /// <summary>
    /// Refreshes the installed lists and their update markers on both pages that are loaded;
    /// true only when both could be read.
    /// </summary>
    private async Task<bool> ScanRowsAsync()
    {
        // A page that was never opened counts as read, and both refreshes run concurrently.
        var external = externalApps.IsInitialized ? externalApps.RefreshInstalledAppsAsync() : Task.FromResult(true);
        var windows = windowsApps.IsInitialized ? windowsApps.RefreshUpdatesAsync() : Task.FromResult(true);
        return (await Task.WhenAll(external, windows)).All(known => known);
    }

    private async Task<bool> RunCheckAsync(bool manual, bool install)
    {
        try
        {
            // Loading the pages first gives the scan rows to mark; otherwise a background check
            // before either page opened would always find nothing.
            if (!externalApps.IsInitialized)
            {
                await externalApps.LoadItemsAsync();
            }

            if (!windowsApps.IsInitialized)
            {
                await windowsApps.LoadItemsAsync();
            }

            // UTC, which is what the timestamps are stored in; the clock is read from the
            // abstraction rather than System.DateTime so the check is testable.
            var freshSince = time.GetUtcNow().UtcDateTime - Tick;

            // Scans that have not gone a full tick stale are reused, not redone.
            var fresh = !manual && externalApps.UpdatesReadUtc >= freshSince && windowsApps.UpdatesReadUtc >= freshSince;
            // Manual checks always rescan; background checks reuse scans read within the last
            // tick.
            if (!fresh && !await ScanRowsAsync())
            {
                if (manual)
                {
                    ReportRows(false);
                }

                return false;
            }

            // Snapshot taken before installing, because UpdatableRows is re-evaluated on every
            // call and installs clear HasUpdate.
            var updates = UpdatableRows().ToList();

            // A due check installs as well when the preference says so; Update all installs
            // whatever it says.
            var installs = updates.Count > 0 &&
                (install || (!manual && preferences.GetPreference("AppUpdateAction", AppUpdateAction.Notify) == AppUpdateAction.Install));
            if (installs && !await UpdateAllAsync(updates))
            {
                return false; // a failed update is not stamped: the next check runs again
            }

            // A failed check is not stamped, so the next launch checks again.
            await preferences.SetPreferenceAsync("LastAppUpdateCheck",
                DateTime.UtcNow.ToString("o", System.Globalization.CultureInfo.InvariantCulture));

            // After installing, rows are re-read: for example 5 found and 2 still flagged gives
            // pending 2, so InstallFailed is true and installed below is 3.
            var pending = installs ? UpdatableRows().Count() : updates.Count;
            // Finished goes out before any notice, and on every successful pass, including when
            // nothing was found.
            Finished?.Invoke(this, new AppUpdateOutcome(pending, installs && pending > 0));

            if (updates.Count == 0)
            {
                if (manual)
                {
                    ReportRows(true); // silence is the up-to-date case here
                }

                return true;
            }

            if (installs)
            {
                var installed = updates.Count - pending;
                if (installed > 0)
                {
                    Raise(AppUpdateNoticeKind.Installed, "Notify_UpdatesInstalled_Title", "Notify_UpdatesInstalled_Message", installed);
                }

                return true;
            }

            // Keys with versions: a newer version of the same app announces again.
            var signature = string.Join('|', updates
                .Select(a => a.Installed.Key + "=" + a.AvailableVersion)
                .Order(StringComparer.Ordinal));
            // A manual check skips the once-only rule but still records its batch below, so the
            // next background pass stays quiet about it.
            if (!manual && signature == preferences.GetPreference("LastNotifiedAppUpdates", string.Empty))
            {
                return true; // this batch was announced before
            }

            // Recorded before raising, so a handler that throws cannot cause a repeat
            // announcement.
            await preferences.SetPreferenceAsync("LastNotifiedAppUpdates", signature);
            Raise(AppUpdateNoticeKind.Available, "Notify_UpdatesAvailable_Title", "Notify_UpdatesAvailable_Message", count: updates.Count);
            return true;
        }
        catch (Exception exception)
        {
            logService.LogError("App update check failed", exception);
            return false;
        }
    }

    /// <summary>
    /// Lazy: each enumeration reads the current HasUpdate flags of both pages.
    /// </summary>
    private IEnumerable<AppItemViewModel> UpdatableRows() => externalApps.Items.Where(a => a.HasUpdate)
        .Concat(windowsApps.Items.Where(a => a.HasUpdate));

    /// <summary>
    /// Each page updates its own rows. True only when each page with rows started its update.
    /// </summary>
    private async Task<bool> UpdateAllAsync(IReadOnlyList<AppItemViewModel> updates)
    {
        // Rows are split by which page's Items holds them; everything not external goes to the
        // Windows page.
        var external = updates.Where(externalApps.Items.Contains).ToList();
        var windows = updates.Except(external).ToList();
        // No prompt because this runs unattended; the Windows page is tried only after the
        // external page started, so one refusal leaves the rest untouched.
        var started = external.Count == 0 || (await externalApps.UpdateAppsAsync(external, prompt: false)).Started;
        if (started)
        {
            started = windows.Count == 0 || (await windowsApps.UpdateAppsAsync(windows, prompt: false)).Started;
        }

        return started;
    }

    private void ReportRows(bool succeeded)
    {
        // Counts rows as they stand now, which for a joining caller is after the shared pass
        // ended.
        var pending = UpdatableRows().Count();
        if (!succeeded)
        {
            Raise(AppUpdateNoticeKind.CheckFailed, "Notify_CheckFailed_Title", "Notify_CheckFailed_Message");
        }
        else if (pending == 0)
        {
            Raise(AppUpdateNoticeKind.UpToDate, "Notify_UpToDate_Title", "Notify_UpToDate_Message");
        }
        else
        {
            Raise(AppUpdateNoticeKind.Available, "Notify_UpdatesAvailable_Title", "Notify_UpdatesAvailable_Message", count: pending);
        }
    }

    public void Dispose()
    {
        // Cancelling ends the loop through the filtered OperationCanceledException below.
        _cts?.Cancel();
        _cts?.Dispose();
        _cts = null;
    }

    private async Task RunAsync(CancellationToken cancellationToken)
    {
        try
        {
            // The first wait uses FirstCheckDelay; the period is switched to Tick after that first
            // tick, so later waits are 30 minutes.
            using var timer = new PeriodicTimer(FirstCheckDelay, time);
            while (await timer.WaitForNextTickAsync(cancellationToken))
            {
                timer.Period = Tick;

                if (IsDue(preferences, DateTime.UtcNow))
                {
                    // Awaited inside the loop, so ticks never overlap; PeriodicTimer holds at most
                    // one missed tick while a long check runs.
                    await CheckAsync(false); // throttled and guarded inside
                }

                // Runs every tick whatever the app frequency, including Never; it throttles itself
                // to once a day.
                await CheckJaltanixUpdateAsync();
            }
        }
        catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
        {
            // Disposed: the loop ends quietly.
        }
    }

    /// <summary>
    /// The Jaltanix update check folded into the tick, throttled to its own daily cadence.
    /// </summary>
    private async Task CheckJaltanixUpdateAsync()
    {
        if (!JaltanixCheckIsDue(preferences, DateTime.UtcNow))
        {
            return;
        }

        try
        {
            var (checked_, updateVersion) = await CheckJaltanixAsync(versionService, preferences, DateTime.UtcNow);
            if (checked_)
            {
                // Only verified checks raise it, so an unreachable service never reads as up to
                // date.
                JaltanixUpdateChecked?.Invoke(this, updateVersion);
            }
        }
        catch (Exception exception)
        {
            logService.LogError("Jaltanix update check failed", exception);
        }
    }

    /// <summary>
    /// Timestamps are written with the "o" format; RoundtripKind keeps their UTC kind. An empty or
    /// unparsable value gives null, which Daily and Weekly treat as due.
    /// </summary>
    private static DateTime? LastCheckUtc(
        IUserPreferencesService preferences, string key = "LastAppUpdateCheck") =>
        DateTime.TryParse(
            preferences.GetPreference(key, string.Empty),
            System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.RoundtripKind, out var value)
            ? value.ToUniversalTime()
            : null;

    /// <summary>
    /// count is passed to the message format; notices without a count pass 0.
    /// </summary>
    private void Raise(AppUpdateNoticeKind kind, string titleKey, string messageKey, int count = 0) =>
        NoticeRaised?.Invoke(this, new AppUpdateNotice(
            kind, localization.GetString(titleKey), localization.GetString(messageKey, count)));
}

public sealed record AppUpdateNotice(AppUpdateNoticeKind Kind, string Title, string Message);

/// <summary>
/// <paramref name="Pending"/> updatable rows remain unhandled;
/// <paramref name="InstallFailed"/> when the updates were installed and some did not take (a
/// trailing notice carries the same).
/// </summary>
public sealed record AppUpdateOutcome(int Pending, bool InstallFailed);
