using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Infrastructure.Features.SoftwareApps.Services.WinGet.Utilities;

/// <summary>
/// Turns the winget output of one package operation into user-visible
/// progress: terminal lines, a throttled single-line status + phase-weighted
/// percent for the task header, and per-phase log lines.
/// </summary>
internal sealed class WinGetOutputStream
{
    private readonly WinGetOperation _operation;
    private readonly string _displayName;
    private readonly ITaskProgressService? _taskProgressService;
    private readonly ILocalizationService _localization;
    private readonly ILogService? _logService;

    private DateTime _lastProgressReport = DateTime.MinValue;
    private WinGetProgressParser.WinGetPhase? _lastLoggedPhase;

    // Sentinel line marking a deferred registration step; matched verbatim
    // against the trimmed line.
    internal const string RegistrationDeferredLine = "InstallFlowRegistrationDeferred";

    /// <summary>
    /// True once the deferred-registration sentinel line was seen in the output.
    /// </summary>
    internal bool RegistrationDeferred { get; private set; }

    /// <summary>
    /// winget file-download progress bar lines contain block characters
    /// (█/░); everything else is text worth showing.
    /// </summary>
    internal static bool IsProgressBarLine(string line)
    {
        foreach (var ch in line)
        {
            // Covers the full/partial block range U+2588–U+258F plus the light shade U+2591; other
            // box-drawing shades do not count.
            if (ch is >= '\u2588' and <= '\u258F' or '\u2591')
            {
                return true;
            }
        }

        return false;
    }

    public WinGetOutputStream(
        WinGetOperation operation,
        string displayName,
        ITaskProgressService taskProgressService,
        ILocalizationService localization,
        ILogService? logService)
    {
        _operation = operation;
        _displayName = displayName;
        _taskProgressService = taskProgressService;
        _localization = localization;
        _logService = logService;
    }

    internal void WriteHeader(string exePath, string arguments)
    {
        _logService?.LogInformation($"Running: {exePath} {arguments}");
        Terminal($"Command: {exePath} {arguments}");
        // Local time on purpose, unlike the throttle, which uses UtcNow so it is not affected by
        // clock shifts.
        Terminal($"Start Time: \"{DateTime.Now:yyyy/MM/dd HH:mm:ss}\"");
        Terminal("---");
    }

    internal void WriteFooter(WinGetCliRunner.WinGetCliResult result)
    {
        Terminal("---");

        var reason = WinGetCliRunner.DescribeTermination(result, _localization);
        // A null reason adds no termination line; the footer then holds only the times and the
        // exit code.
        if (reason != null)
        {
            _logService?.LogWarning(reason);
            Terminal(reason);
        }

        Terminal($"End Time: \"{DateTime.Now:yyyy/MM/dd HH:mm:ss}\"");
        // X8 shows the exit code as 32-bit hex, so a negative code appears as its unsigned
        // pattern.
        Terminal($"Process return value: \"{result.ExitCode}\" (0x{result.ExitCode:X8})");
    }

    /// <summary>
    /// Normal winget stdout: detect the deferred-registration sentinel (set a
    /// flag), put meaningful lines in the log, and drive the progress display.
    /// Never throws — progress plumbing problems must not abort the install.
    /// </summary>
    internal void HandleOutputLine(string line)
    {
        // Every step is wrapped so that a failure in parsing, translation or the progress service
        // is logged as a warning and the line is dropped, not rethrown to the output reader.
        try
        {
            // The sentinel is checked before the progress-bar filter and the parser, so it sets
            // the flag even if the line is later skipped or produces no progress.
            if (line.Trim() == RegistrationDeferredLine)
            {
                RegistrationDeferred = true;
            }

            // Any single char in U+2588–U+258F or U+2591 drops the whole line, including any text
            // beside the bar.
            if (IsProgressBarLine(line))
            {
                return; // the percent parser owns file-progress display
            }

            var mapped = WinGetProgressParser.TranslateLine(line, _localization);
            var progress = WinGetProgressParser.ParseLine(line);

            // With no progress info, only a translated line reaches the terminal; an untranslated
            // line (mapped == null) is dropped.
            if (progress == null)
            {
                // Raw command output, not a progress indicator: show it in the
                // terminal.
                if (mapped != null)
                {
                    Terminal(mapped);
                }

                return;
            }

            // Phase transitions go to the application log once per phase for
            // meaningful phases; routine updates stay out of the log but still
            // drive the display.
            if (progress.Phase != _lastLoggedPhase && IsWorthLogging(progress.Phase))
            {
                // Only worthwhile phases update _lastLoggedPhase, so a routine phase in between
                // does not reset it; a repeat of the same logged phase stays out of the log.
                _lastLoggedPhase = progress.Phase;
                if (mapped != null)
                {
                    _logService?.LogInformation(mapped);
                }
            }

            // Throttle the UI pushes so a flood of lines doesn't request a
            // render per line. Completion always goes through.
            var now = DateTime.UtcNow;
            // Only Complete bypasses the 250 ms throttle, so the final 100% and success status are
            // never dropped; the timestamp is updated only on a push that goes out.
            if (progress.Phase != WinGetProgressParser.WinGetPhase.Complete
                && (now - _lastProgressReport).TotalMilliseconds < 250)
            {
                return;
            }

            _lastProgressReport = now;

            _taskProgressService?.UpdateDetailedProgress(new TaskProgressDetail
            {
                StatusText = StatusFor(progress.Phase),
                Progress = PercentFor(progress),
                // Percent-only lines leave the terminal body alone.
                TerminalOutput = progress.Percent == null
                                 || progress.Phase == WinGetProgressParser.WinGetPhase.Complete
                    ? mapped ?? line
                    : null
            });
        }
        catch (Exception ex)
        {
            // Only the message is logged, so the stack trace is lost.
            _logService?.LogWarning($"Progress reporting error (ignored): {ex.Message}");
        }
    }

    /// <summary>
    /// Normal winget stderr: report both ways — log file AND forwarded to the
    /// user's terminal viewer.
    /// </summary>
    internal void HandleErrorLine(string line)
    {
        // Stderr is never parsed for progress or the sentinel; each line goes to both outputs
        // unfiltered.
        _logService?.LogWarning($"winget stderr: {line}");
        Terminal(line);
    }

    internal void ReportStall()
    {
        // A stall updates only status and terminal text; Progress is not set on this detail.
        var stallStatus = _localization.GetString("Progress_WinGet_NoProgress");
        _logService?.LogInformation(stallStatus);
        _taskProgressService?.UpdateDetailedProgress(new TaskProgressDetail
        {
            StatusText = stallStatus,
            TerminalOutput = stallStatus
        });
    }

    /// <summary>
    /// Forwards a progress line onto this stream's task
    /// (see WinGetProgressParser.Forward).
    /// </summary>
    internal void ForwardProgressLine(string line)
    {
        WinGetProgressParser.Forward(line, _taskProgressService, _localization, _logService);
    }

    private bool IsWorthLogging(WinGetProgressParser.WinGetPhase phase)
    {
        return phase == WinGetProgressParser.WinGetPhase.Found
               || phase == WinGetProgressParser.WinGetPhase.Downloading
               || phase == WinGetProgressParser.WinGetPhase.InstallerDlDone
               || phase == ActivePhase;
    }

    /// <summary>
    /// Upgrade falls to Installing with Install, so its install phase is logged like Install's.
    /// </summary>
    private WinGetProgressParser.WinGetPhase ActivePhase => _operation switch
    {
        WinGetOperation.Uninstall => WinGetProgressParser.WinGetPhase.Uninstalling,
        WinGetOperation.Download => WinGetProgressParser.WinGetPhase.Downloading,
        _ => WinGetProgressParser.WinGetPhase.Installing
    };

    // --------------------------------------------------
    // Phase-weighted overall percentage for the single line
    // --------------------------------------------------
    // Installer download and install are the long phases (each 0→100%),
    // everything else is a brief blip:
    //   Install/Upgrade: download 30→70, install 70→95, done 100
    //   Uninstall:       uninstalling, done 100
    //   Download:        downloading 30→95, done 100
    private int PercentFor(WinGetProgressParser.WinGetProgressInfo progress)
    {
        if (progress.Phase is WinGetProgressParser.WinGetPhase.Found or WinGetProgressParser.WinGetPhase.Complete)
        {
            // Found is a fixed 30, the start of the download range for Install, Upgrade and
            // Download.
            return progress.Phase == WinGetProgressParser.WinGetPhase.Complete ? 100 : 30;
        }

        // Found and Complete are handled above, so only running phases reach here. Example:
        // Install at Downloading 50% gives 30 + (int)(50 * 0.4) = 50; Installing 80% gives 70 +
        // (int)(80 * 0.25) = 90. A missing percent counts as 0, so the phase start value is shown.
        return _operation switch
        {
            WinGetOperation.Install or WinGetOperation.Upgrade => progress.Phase switch
            {
                WinGetProgressParser.WinGetPhase.Downloading => 30 + (int)((progress.Percent ?? 0) * 0.4),
                WinGetProgressParser.WinGetPhase.Installing => 70 + (int)((progress.Percent ?? 0) * 0.25),
                _ => 50
            },
            WinGetOperation.Uninstall when progress.Phase == WinGetProgressParser.WinGetPhase.Uninstalling => 60,
            WinGetOperation.Download when progress.Phase == WinGetProgressParser.WinGetPhase.Downloading =>
                30 + (int)((progress.Percent ?? 0) * 0.65),
            _ => 50
        };
    }

    private string StatusFor(WinGetProgressParser.WinGetPhase phase)
    {
        // Found matches for every operation and comes first; pairs not listed here, such as
        // Installing during Download, fall back to the generic processing text.
        return (_operation, phase) switch
        {
            (_, WinGetProgressParser.WinGetPhase.Found) => _localization.GetString("Progress_WinGet_FoundPackage", _displayName),
            (WinGetOperation.Install, WinGetProgressParser.WinGetPhase.Downloading) => _localization.GetString("Progress_Downloading", _displayName),
            (WinGetOperation.Install, WinGetProgressParser.WinGetPhase.Installing) => _localization.GetString("Progress_Installing", _displayName),
            (WinGetOperation.Install, WinGetProgressParser.WinGetPhase.Complete) => _localization.GetString("Progress_WinGet_InstalledSuccess", _displayName),

            (WinGetOperation.Upgrade, WinGetProgressParser.WinGetPhase.Downloading) => _localization.GetString("Progress_Downloading", _displayName),
            (WinGetOperation.Upgrade, WinGetProgressParser.WinGetPhase.Installing) => _localization.GetString("Progress_Updating", _displayName),
            (WinGetOperation.Upgrade, WinGetProgressParser.WinGetPhase.Complete) => _localization.GetString("Progress_UpdatedSuccess", _displayName),

            (WinGetOperation.Uninstall, WinGetProgressParser.WinGetPhase.Uninstalling) => _localization.GetString("Progress_Uninstalling", _displayName),
            (WinGetOperation.Uninstall, WinGetProgressParser.WinGetPhase.Complete) => _localization.GetString("Progress_WinGet_UninstalledSuccess", _displayName),

            (WinGetOperation.Download, WinGetProgressParser.WinGetPhase.Downloading) => _localization.GetString("Progress_Downloading", _displayName),
            (WinGetOperation.Download, WinGetProgressParser.WinGetPhase.Complete) => _localization.GetString("Progress_WinGet_DownloadedSuccess", _displayName),

            _ => _localization.GetString("Progress_Processing", _displayName)
        };
    }

    /// <summary>
    /// Terminal-body line, shown by whichever viewer is connected.
    /// </summary>
    private void Terminal(string text)
    {
        _taskProgressService?.UpdateDetailedProgress(new TaskProgressDetail { TerminalOutput = text });
    }
}
