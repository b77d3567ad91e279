using Jaltanix.Core.Features.Common.Localization;

namespace Jaltanix.Core.Features.Common.Catalog;

/// <summary>
/// One state of a setting: its label, the values its targets hold in it, and what reaching it
/// takes along.
/// </summary>
public sealed class SettingState
{
    public LocKey Label { get; init; }

    public IReadOnlyList<StateRole> Roles { get; init; } = [];

    /// <summary>The state a setting counts as being in when its targets match no state.</summary>
    public bool IsFallback { get; init; }

    /// <summary>Target key → the value that target holds in this state.</summary>
    public Dictionary<string, StateValue> Set { get; init; } = [];

    public IReadOnlyList<Link> Links { get; init; } = [];

    public IReadOnlyList<Effect> Effects { get; init; } = [];

    /// <summary>Child setting id → the state this state gives that child.</summary>
    public Dictionary<string, LocKey>? Controls { get; init; }

    public bool HasRole(RoleKind kind, WinBuild build, PowerContext context) =>
        Roles.Any(role => role.Kind == kind && role.AppliesTo(build, context));
}
