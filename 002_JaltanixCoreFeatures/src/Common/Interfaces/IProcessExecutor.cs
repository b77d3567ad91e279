using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Core.Features.Common.Interfaces;

public interface IProcessExecutor
{
    Task<ProcessExecutionResult> ExecuteAsync(string command, string arguments, CancellationToken cancellationToken = default);
}
