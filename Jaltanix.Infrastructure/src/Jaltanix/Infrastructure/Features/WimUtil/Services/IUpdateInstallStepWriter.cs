using Jaltanix.Core.Features.WimUtil.Models;

namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>The answer-file step that installs the staged Windows update at first logon.</summary>
internal interface IUpdateInstallStepWriter
{
    Task<UpdateInstallStepResult> EnsureAsync(string workingDirectory, CancellationToken cancellationToken = default);

    Task<bool> RemoveAsync(string workingDirectory, CancellationToken cancellationToken = default);
}
