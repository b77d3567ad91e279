using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.WimUtil.Models;

namespace Jaltanix.Core.Features.WimUtil.Interfaces;

/// <summary>The install image (install.wim or install.esd) of a working directory.</summary>
public interface IWimImageService
{
    Task<ImageFormatInfo?> DetectImageFormatAsync(string workingDirectory);

    /// <summary>Exports the one named edition as a single-edition install.wim.</summary>
    Task<ImageRewriteOutcome> KeepEditionAsWimAsync(string workingDirectory, string editionName,
        IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken);

    /// <summary>Exports the image again in the given format.</summary>
    Task<ImageRewriteOutcome> RewriteAsync(string workingDirectory, ImageFormat format,
        IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken);
}
