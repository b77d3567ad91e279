using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.WimUtil.Interfaces;

namespace Jaltanix.Tests.Infrastructure;

/// <summary>Records the dism.exe arguments; the exit code comes from the test.</summary>
internal sealed class FakeDism(List<string> calls, Func<string, int>? exitCode = null) : IDismProcessRunner
{
    public Task<(int ExitCode, string Output)> RunProcessWithProgressAsync(string fileName, string arguments,
        IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken)
    {
        calls.Add(arguments);
        return Task.FromResult((exitCode?.Invoke(arguments) ?? 0, string.Empty));
    }
}

/// <summary>Reports as they are made, in order (Progress&lt;T&gt; posts them later).</summary>
internal sealed class ListProgress<T> : IProgress<T>
{
    internal readonly List<T> Reports = [];
    public void Report(T value) => Reports.Add(value);
}
