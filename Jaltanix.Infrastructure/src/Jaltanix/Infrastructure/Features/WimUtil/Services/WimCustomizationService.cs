using Jaltanix.Core.Features.WimUtil.Interfaces;
using Jaltanix.Core.Features.WimUtil.Models;

namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>
/// Forwards to the update install step writer and keeps no state of its own.
/// </summary>
internal sealed class WimCustomizationService(IUpdateInstallStepWriter updateStep) : IWimCustomizationService
{
    public Task<UpdateInstallStepResult> EnsureUpdateInstallStepAsync(string workingDirectory, CancellationToken cancellationToken = default) =>
        updateStep.EnsureAsync(workingDirectory, cancellationToken);
}
