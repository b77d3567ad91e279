namespace Jaltanix.Core.Features.Common.Interfaces
{
    /// <summary>
    /// Imports .reg content.
    /// </summary>
    public interface IRegImportService
    {
        /// <summary>
        /// Takes .reg text, not a file path.
        /// </summary>
        System.Threading.Tasks.Task RunRegImportAsync(string regContent);
    }
}
