using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Core.Features.Common.Interfaces;

public interface IProcessExecutor
{
    Task<ProcessExecutionResult> ExecuteAsync(string command, string arguments, CancellationToken cancellationToken = default);

    /// <summary>
    /// Runs it as the other overload does, and hands over each line it prints while it runs; a \r
    /// ends a line as a \n does, so a redrawn progress line arrives at each redraw.
    /// </summary>
    Task<ProcessExecutionResult> ExecuteAsync(string command, string arguments, Action<string> onOutputLine, Action<string> onErrorLine,
        CancellationToken cancellationToken = default);
}
