namespace Jaltanix.Core.Features.Common.Models;

/// <summary>The published list of sponsors.</summary>
public sealed record SponsorsDocument;

public sealed record SponsorEntry
{
    public string? Tier { get; init; }
    /// <summary>The last day shown, as yyyy-MM-dd.</summary>
    public string? Ends { get; init; }
}
