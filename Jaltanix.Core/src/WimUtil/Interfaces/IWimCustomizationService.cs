using Jaltanix.Core.Features.WimUtil.Models;

namespace Jaltanix.Core.Features.WimUtil.Interfaces;

/// <summary>The answer-file steps the Windows image utility adds to a working copy of the media.</summary>
public interface IWimCustomizationService
{
    /// <summary>Adds the step that installs the staged update at first logon.</summary>
    Task<UpdateInstallStepResult> EnsureUpdateInstallStepAsync(string workingDirectory, CancellationToken cancellationToken = default);
}
