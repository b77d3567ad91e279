using System.ComponentModel;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Infrastructure.Features.SoftwareApps.Services.WinGet.Utilities;

/// <summary>Runs winget.exe, and says how a run ended.</summary>
internal static class WinGetCliRunner
{
    /// <param name="ExitCode">winget's exit code; its failures are HRESULTs, so often negative.</param>
    /// <param name="Cancelled">True when the run was stopped because the user cancelled.</param>
    internal sealed record WinGetCliResult(int ExitCode, bool Cancelled = false);

    /// <summary>
    /// A line saying why the process did not end by itself, or null when it did.
    /// </summary>
    internal static string? DescribeTermination(WinGetCliResult result, ILocalizationService localization) =>
        result.Cancelled ? localization.GetString("WinGet_TerminatedCancelled") : null;

    /// <summary>
    /// Runs winget.exe and passes what it printed through the stream: the header, each output and
    /// error line, then the footer. The process runner hands the output over when winget ends, so
    /// the lines reach the task then. A winget that cannot start ends with its error's code.
    /// </summary>
    internal static async Task<WinGetCliResult> RunAsync(IProcessExecutor processes, WinGetOutputStream stream,
        string arguments, CancellationToken cancellationToken = default)
    {
        stream.WriteHeader("winget", arguments);
        WinGetCliResult result;
        try
        {
            var run = await processes.ExecuteAsync("winget", arguments, cancellationToken).ConfigureAwait(false);
            foreach (var line in Lines(run.StandardOutput))
                stream.HandleOutputLine(line);
            foreach (var line in Lines(run.StandardError))
                stream.HandleErrorLine(line);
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
        stream.WriteFooter(result);
        return result;
    }

    // The spinner redraws itself after a \r, so each \r starts a line of its own.
    private static IEnumerable<string> Lines(string text) =>
        text.Split(['\r', '\n'], StringSplitOptions.RemoveEmptyEntries);
}
