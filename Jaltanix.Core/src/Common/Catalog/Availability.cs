namespace Jaltanix.Core.Features.Common.Catalog;

public enum HardwareRequirement
{
    Battery,
}

/// <summary>Where a setting is offered; empty lists put no limit.</summary>
public sealed class Availability
{
    public IReadOnlyList<BuildRange> Builds { get; init; } = [];
    public IReadOnlyList<HardwareRequirement> Hardware { get; init; } = [];
}
