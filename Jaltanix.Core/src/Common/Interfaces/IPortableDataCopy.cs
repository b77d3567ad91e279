using System.Collections.Generic;

namespace Jaltanix.Core.Features.Common.Interfaces
{
    /// <summary>
    /// Copies an app's installed data into its portable profile directory.
    /// </summary>
    public interface IPortableDataCopy
    {
        /// <summary>
        /// Takes the local app data root and returns a list of paths.
        /// </summary>
        System.Collections.Generic.IReadOnlyList<string> CopyInstalledData(string localAppData);
    }
}
