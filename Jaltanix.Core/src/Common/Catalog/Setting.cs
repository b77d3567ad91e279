namespace Jaltanix.Core.Features.Common.Catalog;

/// <summary>
/// One built-in setting: how it is shown, where it lives, and the states it can be put in.
/// </summary>
public sealed class Setting
{
    public string Id { get; init; } = string.Empty;

    /// <summary>The setting this one is shown under; null for a top-level setting.</summary>
    public string? UiParentId { get; init; }

    public Display Display { get; init; } = new();

    public Availability Availability { get; init; } = new();

    public ApplyBehavior Apply { get; init; } = ApplyBehavior.None;

    public IReadOnlyList<SettingTarget> Targets { get; init; } = [];

    /// <summary>In the order the control offers them; an option choice is an index into this list.</summary>
    public IReadOnlyList<SettingState> States { get; init; } = [];

    public ControlKind Control { get; init; }

    /// <summary>Where the options come from when they are not fixed states; null when they are.</summary>
    public SettingOptions? Options { get; init; }

    /// <summary>Written only into an answer file, never to a running system.</summary>
    public bool IsAnswerFileOnly { get; init; }

    /// <summary>The state a setting takes when no choice resolves to one: its fallback state.</summary>
    public SettingState? SeedState => States.FirstOrDefault(s => s.IsFallback);
}

public sealed record SettingOptions(OptionSource Source);
