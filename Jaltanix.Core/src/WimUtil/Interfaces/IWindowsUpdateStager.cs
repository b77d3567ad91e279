using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.WimUtil.Models;

namespace Jaltanix.Core.Features.WimUtil.Interfaces;

/// <summary>Stages a Windows update into a working directory for setup to install.</summary>
public interface IWindowsUpdateStager
{
    Task<UpdateStageResult> StageAsync(string workingDirectory, WindowsUpdate update,
        IProgress<TaskProgressDetail>? progress = null, CancellationToken cancellationToken = default);

    bool IsStaged(string workingDirectory);

    void RemoveStaged(string workingDirectory);
}
