namespace Jaltanix.Core.Features.SoftwareApps.Interfaces
{
    /// <summary>
    /// Fetches an app's icon for a repo path, checked against the expected SHA-256.
    /// </summary>
    public interface IRepoIconSource
    {
        /// <summary>
        /// IIconManifestService.Sha256For gives the expected hash for the same repo path.
        /// </summary>
        Task<byte[]?> GetIconBytesAsync(string repoPath, string expectedSha256, CancellationToken ct = default);
    }
}
