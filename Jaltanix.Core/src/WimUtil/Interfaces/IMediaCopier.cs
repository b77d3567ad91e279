using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Core.Features.WimUtil.Interfaces;

public interface IMediaCopier
{
    /// <summary>
    /// Copies a folder tree, leaving out the paths <paramref name="exclude"/> picks. Progress counts
    /// from <paramref name="bytesDone"/> towards <paramref name="bytesTotal"/>.
    /// </summary>
    void CopyTree(string source, string destination, Func<string, bool> exclude, long bytesTotal, long bytesDone,
        IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken);
}
