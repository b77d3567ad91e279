namespace Jaltanix.Core.Features.WimUtil.Models;

/// <summary>Boot filesystem replacements keyed by wimlib destination path.</summary>
public sealed record BootFileReplacements(IReadOnlyDictionary<string, string> Files)
{
    /// <summary>
    /// The same empty instance is returned on every access and means no boot files are replaced.
    /// </summary>
    public static BootFileReplacements None { get; } = new(new Dictionary<string, string>());
}
