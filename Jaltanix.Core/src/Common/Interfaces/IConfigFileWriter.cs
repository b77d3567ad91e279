/*
 * Declares writing a selection set for a catalog scope to an output path, producing a byte array.
 */
using Jaltanix.Core.Features.Common.Catalog;

namespace Jaltanix.Core.Features.Common.Interfaces
{
    public interface IConfigFileWriter
    {
        System.Threading.Tasks.Task<byte[]> WriteAsync(Jaltanix.Core.Features.Common.Selections.SelectionSet set, Jaltanix.Core.Features.Common.Catalog.CatalogScope scope, string outputPath);
    }
}
