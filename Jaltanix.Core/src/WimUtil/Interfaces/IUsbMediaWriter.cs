using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.WimUtil.Models;

namespace Jaltanix.Core.Features.WimUtil.Interfaces;

public interface IUsbMediaWriter
{
    IReadOnlyList<RemovableDrive> GetCandidateTargets(bool includeUsbHardDrives);

    /// <summary>Erases the drive and writes the working directory onto it.</summary>
    void Write(RemovableDrive target, string workingDirectory, BootFileReplacements replacements,
        IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken);
}
