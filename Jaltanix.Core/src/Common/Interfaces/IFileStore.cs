using Jaltanix.Core.Features.Common.Selections;

namespace Jaltanix.Core.Features.Common.Interfaces
{
    /// <summary>
    /// Bridge between the file entries of a SelectionSet and the actual files on disk.
    /// </summary>
    public interface IFileStore
    {
        /// <summary>
        /// Loads the set's file entries from disk and returns the resulting set.
        /// </summary>
        System.Threading.Tasks.Task<Jaltanix.Core.Features.Common.Selections.SelectionSet> LoadAsync(Jaltanix.Core.Features.Common.Selections.SelectionSet set);

        /// <summary>
        /// Writes the set's file entries out to disk.
        /// </summary>
        System.Threading.Tasks.Task<Jaltanix.Core.Features.Common.Selections.SelectionSet> MaterializeAsync(Jaltanix.Core.Features.Common.Selections.SelectionSet set);

        /// <summary>
        /// Compares the file at path with content given as base64 text.
        /// </summary>
        System.Threading.Tasks.Task<bool> IsSameFileAsync(string path, string base64);
    }
}
