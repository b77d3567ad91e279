namespace Jaltanix.Core.Features.WimUtil.Models;

/// <summary>
/// One .msu of an update: a checkpoint the target builds on, or the target itself
/// (Role "checkpoint" or "target"). Hashes are lower-case hex.
/// </summary>
public sealed record WindowsUpdateFile(
    string FileName, string? Url, string Kb, long Size, string Sha1, string Sha256, string Role);
