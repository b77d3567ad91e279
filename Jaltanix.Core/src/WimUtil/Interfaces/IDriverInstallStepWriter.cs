namespace Jaltanix.Core.Features.WimUtil.Interfaces;

/// <summary>The answer-file step that installs the drivers staged on the media.</summary>
public interface IDriverInstallStepWriter
{
    Task EnsureAsync(string workingDirectory, CancellationToken cancellationToken = default);

    Task<bool> RemoveAsync(string workingDirectory, CancellationToken cancellationToken = default);
}
