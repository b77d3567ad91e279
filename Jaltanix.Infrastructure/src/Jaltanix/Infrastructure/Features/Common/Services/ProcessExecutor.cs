using System.Diagnostics;
using System.Text;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>Runs a program without a window and waits for it; cancelling ends its process tree.</summary>
internal sealed class ProcessExecutor : IProcessExecutor
{
    public async Task<ProcessExecutionResult> ExecuteAsync(string command, string arguments, CancellationToken cancellationToken = default)
    {
        using var process = Process.Start(StartInfo(command, arguments)) ?? throw new InvalidOperationException($"Could not start {command}");

        // Both streams are read while the program runs, so a full pipe cannot stall it.
        var output = process.StandardOutput.ReadToEndAsync(CancellationToken.None);
        var error = process.StandardError.ReadToEndAsync(CancellationToken.None);
        await WaitAsync(process, cancellationToken).ConfigureAwait(false);
        return new ProcessExecutionResult(process.ExitCode, await output.ConfigureAwait(false), await error.ConfigureAwait(false));
    }

    /// <summary>The process's line reader ends a line at \r, \n or \r\n, and hands each over as it comes.</summary>
    public async Task<ProcessExecutionResult> ExecuteAsync(string command, string arguments, Action<string> onOutputLine, Action<string> onErrorLine,
        CancellationToken cancellationToken = default)
    {
        using var process = new Process { StartInfo = StartInfo(command, arguments) };
        StringBuilder output = new(), error = new();
        process.OutputDataReceived += (_, e) => Take(e.Data, output, onOutputLine);
        process.ErrorDataReceived += (_, e) => Take(e.Data, error, onErrorLine);
        process.Start();
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
        // WaitForExitAsync also waits for the last lines of both streams.
        await WaitAsync(process, cancellationToken).ConfigureAwait(false);
        return new ProcessExecutionResult(process.ExitCode, output.ToString(), error.ToString());
    }

    private static ProcessStartInfo StartInfo(string command, string arguments) => new(command, arguments)
    {
        UseShellExecute = false,
        CreateNoWindow = true,
        RedirectStandardOutput = true,
        RedirectStandardError = true,
    };

    private static void Take(string? line, StringBuilder all, Action<string> onLine)
    {
        // Null marks the end of the stream. Each stream raises its lines one at a time.
        if (line is null)
            return;
        all.AppendLine(line);
        onLine(line);
    }

    private static async Task WaitAsync(Process process, CancellationToken cancellationToken)
    {
        try
        {
            await process.WaitForExitAsync(cancellationToken).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            process.Kill(entireProcessTree: true);
            throw;
        }
    }
}
