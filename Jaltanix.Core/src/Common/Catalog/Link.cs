using Jaltanix.Core.Features.Common.Localization;

namespace Jaltanix.Core.Features.Common.Catalog;

public enum LinkKind
{
    /// <summary>The other setting must be in the required state first.</summary>
    Requires,
    /// <summary>The other setting is always put in the required state too.</summary>
    Enables,
}

public sealed record Link(string OtherId, LinkKind Kind, LocKey RequiredState)
{
    public bool Force { get; init; }

    /// <summary>Moving the other setting out of the required state sends this one to its Windows default.</summary>
    public bool ReverseCascade { get; init; }
}
