/*
 * Declares lookup of the option provider for a given option source.
 */
using Jaltanix.Core.Features.Common.Catalog;

namespace Jaltanix.Core.Features.Common.Interfaces
{
    public interface IOptionProviderRegistry
    {
        IOptionProvider For(Jaltanix.Core.Features.Common.Catalog.OptionSource source);
    }
}
