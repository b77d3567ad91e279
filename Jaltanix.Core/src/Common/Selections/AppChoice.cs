namespace Jaltanix.Core.Features.Common.Selections;

/// <summary>
/// Launch/verification metadata for a single selectable app and its sub-apps.
/// </summary>
/// <param name="Id">Unique identifier for this choice (e.g., "xbox", "instagram").</param>
/// <param name="Name">Display name (e.g., "Xbox apps", "Instagram (Meta)").</param>
/// <param name="AppxPackageName">AppX package families/names used to verify installed state. Empty when no Store app exists.</param>
/// <param name="CapabilityName">Windows capability name (e.g., OpenSSH.Client~~~~0.0.1.0). Null when not a capability.</param>
/// <param name="OptionalFeatureName">Windows optional feature name (e.g., Recall). Null otherwise.</param>
/// <param name="WinGetPackageId">Official WinGet package ID (e.g., "Microsoft.VisualStudioCode"). Null when none known.</param>
public sealed record AppChoice(
    string Id,
    string Name,
    string[] AppxPackageName,
    string? CapabilityName = null,
    string? OptionalFeatureName = null,
    string? WinGetPackageId = null);
