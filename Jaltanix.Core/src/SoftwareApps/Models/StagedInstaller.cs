namespace Jaltanix.Core.Features.SoftwareApps.Models;

/// <summary>An installer staged in a folder on the media; AppId is null when no catalog app owns it.</summary>
public sealed record StagedInstaller(string Name, string Folder, string? AppId);
