using Jaltanix.Core.Features.Common.Catalog;

namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>Which machine the catalog is read for: this PC, or the builder's target.</summary>
public interface ICatalogScopeProvider
{
    CatalogScope Current { get; }
}
