using System.Text;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Interfaces;

namespace Jaltanix.Infrastructure.Features.SoftwareApps.Services;

/// <summary>
/// Runs the statements as one PowerShell script that stops at the first error, so the batch
/// succeeds only when every statement did.
/// </summary>
internal sealed class ServicingSession(IProcessExecutor processes, ILogService log) : IServicingSession
{
    public async Task<bool> RunAsync(IReadOnlyList<string> statements, string label,
        IProgress<TaskProgressDetail>? progress = null, CancellationToken cancellationToken = default)
    {
        progress?.Report(new TaskProgressDetail { StatusText = label, IsActive = true, IsIndeterminate = true });
        var script = "$ErrorActionPreference = 'Stop'\n" + string.Join('\n', statements);
        var result = await processes.ExecuteAsync(
            Path.Combine(Environment.SystemDirectory, @"WindowsPowerShell\v1.0\powershell.exe"),
            "-NoProfile -NonInteractive -ExecutionPolicy Bypass -EncodedCommand " + Convert.ToBase64String(Encoding.Unicode.GetBytes(script)),
            cancellationToken).ConfigureAwait(false);
        if (result.ExitCode != 0)
            log.LogWarning($"{label} exited with {result.ExitCode}: {result.StandardError.Trim()}");
        return result.ExitCode == 0;
    }

    /// <summary>A PowerShell array of single-quoted names.</summary>
    internal static string Array(IReadOnlyList<string> names) =>
        "@(" + string.Join(", ", names.Select(name => "'" + name.Replace("'", "''") + "'")) + ")";
}
