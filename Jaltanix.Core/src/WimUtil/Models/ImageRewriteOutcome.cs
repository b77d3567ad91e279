namespace Jaltanix.Core.Features.WimUtil.Models;

/// <summary>
/// Removed: the new image replaced the old one. LeftoverImage: a file the export left behind that
/// could not be deleted.
/// </summary>
public sealed record ImageRewriteOutcome(bool Removed, string? LeftoverImage = null);
