/*
 * FakeDism stands in for the dism runner: it appends each call's arguments to the caller's list
 * and returns the exit code from the optional callback, or 0, with empty output.
 */
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.WimUtil.Interfaces;

namespace Jaltanix.Tests.Infrastructure;

/// <summary>Records the dism.exe arguments; the exit code comes from the test.</summary>
internal sealed class FakeDism(List<string> calls, Func<string, int>? exitCode = null) : IDismProcessRunner
{
    /// <summary>
    /// Completes synchronously and ignores fileName, progress and cancellation; a caller steers
    /// failures by matching on the argument string.
    /// </summary>
    public Task<(int ExitCode, string Output)> RunProcessWithProgressAsync(string fileName, string arguments,
        IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken)
    {
        calls.Add(arguments);
        return Task.FromResult((exitCode?.Invoke(arguments) ?? 0, string.Empty));
    }
}
