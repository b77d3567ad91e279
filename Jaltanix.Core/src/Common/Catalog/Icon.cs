namespace Jaltanix.Core.Features.Common.Catalog;

public enum IconPack
{
    Fluent,
}

/// <summary>An icon by its key in an icon set.</summary>
public sealed record Icon(IconPack Pack, string Name);
