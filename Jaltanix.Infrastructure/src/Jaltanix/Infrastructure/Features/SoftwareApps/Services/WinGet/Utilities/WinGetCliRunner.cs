using System.ComponentModel;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Infrastructure.Features.SoftwareApps.Services.WinGet.Utilities;

/// <summary>Runs winget.exe, and says how a run ended.</summary>
internal static class WinGetCliRunner
{
    /// <summary>How long winget may go without a line that tells its progress before the task says it is still working.</summary>
    private static readonly TimeSpan StallAfter = TimeSpan.FromSeconds(30);

    /// <param name="ExitCode">winget's exit code; its failures are HRESULTs, so often negative.</param>
    /// <param name="Cancelled">True when the run was stopped because the user cancelled.</param>
    internal sealed record WinGetCliResult(int ExitCode, bool Cancelled = false);

    /// <summary>
    /// A line saying why the process did not end by itself, or null when it did.
    /// </summary>
    internal static string? DescribeTermination(WinGetCliResult result, ILocalizationService localization) =>
        result.Cancelled ? localization.GetString("WinGet_TerminatedCancelled") : null;

    /// <summary>Whether the run did its work: it ended well, or its install finishes once the app restarts.</summary>
    internal static bool Succeeded(WinGetCliResult result, WinGetOutputStream stream) =>
        result.ExitCode == 0 || stream.RegistrationDeferred;

    /// <summary>
    /// Runs winget.exe and passes what it prints through the stream as it prints it: the header,
    /// each output and error line, then the footer. A download bar's line moves the bar; a quiet
    /// spell with no progress is reported once each time. A winget that cannot start ends with
    /// its error's code.
    /// </summary>
    internal static async Task<WinGetCliResult> RunAsync(IProcessExecutor processes, WinGetOutputStream stream,
        string arguments, CancellationToken cancellationToken = default)
    {
        stream.WriteHeader("winget", arguments);
        using var quiet = new Timer(_ => stream.ReportStall(), null, StallAfter, Timeout.InfiniteTimeSpan);
        void Output(string line)
        {
            // Spinner frames and plain text are no progress; a phase or a percent is.
            if (WinGetProgressParser.ParseLine(line) is not null)
                quiet.Change(StallAfter, Timeout.InfiniteTimeSpan);
            if (WinGetOutputStream.IsProgressBarLine(line))
                stream.ForwardProgressLine(line);
            else
                stream.HandleOutputLine(line);
        }

        WinGetCliResult result;
        try
        {
            var run = await processes.ExecuteAsync("winget", arguments, Output, stream.HandleErrorLine, cancellationToken).ConfigureAwait(false);
            result = new WinGetCliResult(run.ExitCode);
        }
        catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
        {
            result = new WinGetCliResult(-1, Cancelled: true);
        }
        catch (Win32Exception exception)
        {
            stream.HandleErrorLine(exception.Message);
            result = new WinGetCliResult(exception.HResult);
        }
        quiet.Change(Timeout.Infinite, Timeout.Infinite);
        stream.WriteFooter(result);
        return result;
    }
}
