namespace Jaltanix.Core.Features.Common.Catalog;

public enum RoleKind
{
    Recommended,
    WindowsDefault,
}

/// <summary>
/// A role a state plays; limited to a build range or a power context when the role differs
/// between them.
/// </summary>
public sealed record StateRole(RoleKind Kind, BuildRange? Builds = null, PowerContext Context = PowerContext.Always)
{
    public static StateRole Recommended { get; } = new(RoleKind.Recommended);

    public static StateRole WindowsDefault { get; } = new(RoleKind.WindowsDefault);

    public bool AppliesTo(WinBuild build, PowerContext context) =>
        (Builds is null || Builds.Contains(build)) && (Context == PowerContext.Always || Context == context);
}
