namespace Jaltanix.UI.Features.Common.Helpers;

/// <summary>A link shown at the end of a setting's description, and what clicking it opens.</summary>
public sealed record DescriptionLinkSpec(string Text, Action Open);
