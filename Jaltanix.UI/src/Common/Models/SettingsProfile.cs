namespace Jaltanix.UI.Features.Common.Models;

/// <summary>A settings profile: a built-in one, or the user's own saved as a .jaltanix file.</summary>
/// <param name="FilePath">The profile's file; null for a built-in one made on the machine when used.</param>
public sealed record SettingsProfile(
    string Id,
    string Name,
    ProfileKind Kind,
    string? FilePath,
    string? Description = null);

public enum ProfileKind
{
    User,
    Focus,
    Everyday,
    BeforeJaltanix,
}
