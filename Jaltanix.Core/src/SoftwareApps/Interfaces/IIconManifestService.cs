namespace Jaltanix.Core.Features.SoftwareApps.Interfaces
{
    /// <summary>
    /// The icon manifest: a map from an app's repo path to the SHA-256 of its icon.
    /// </summary>
    public interface IIconManifestService
    {
        /// <summary>
        /// Loads the manifest that Sha256For answers from; the bool reports whether loading
        /// succeeded.
        /// </summary>
        Task<bool> LoadAsync(CancellationToken ct = default);

        /// <summary>
        /// The expected SHA-256 for a repo path, or null when the manifest has no icon for it.
        /// </summary>
        string? Sha256For(string repoPath);
    }
}
