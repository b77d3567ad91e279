namespace Jaltanix.Core.Features.WimUtil.Models;

/// <summary>One cumulative update offered for a build in the update list.</summary>
public sealed record WindowsUpdate(string Kb, int TargetUbr, DateTime ReleaseDate, IReadOnlyList<WindowsUpdateFile> Files)
{
    public long DownloadBytes => Files.Sum(file => file.Size);
}
