using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Core.Features.WimUtil.Interfaces;

public interface IDismProcessRunner
{
    /// <summary>Runs the program, reporting its percent lines; returns the exit code and the output.</summary>
    Task<(int ExitCode, string Output)> RunProcessWithProgressAsync(string fileName, string arguments,
        IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken);
}
