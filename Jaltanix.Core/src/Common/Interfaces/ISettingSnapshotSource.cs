using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Selections;

namespace Jaltanix.Core.Features.Common.Interfaces
{
    /// <summary>
    /// Reads current machine state into SettingChoice form.
    /// CaptureAsync = captured config is the machine; CompareAsync = load classification
    /// (which wanted settings match the machine).
    /// </summary>
    public interface ISettingSnapshotSource
    {
        /// <summary>
        /// Returns the machine's current values in SettingChoice form, so the captured config
        /// matches the machine.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.IReadOnlyList<Jaltanix.Core.Features.Common.Selections.SettingChoice>> CaptureAsync(Jaltanix.Core.Features.Common.Catalog.CatalogScope scope);
        /// <summary>
        /// Sorts the wanted settings by whether the machine already matches them, using the carried
        /// files, and keys the result by setting id.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.IReadOnlyDictionary<string, Jaltanix.Core.Features.Common.Selections.SettingMatch>> CompareAsync(System.Collections.Generic.IReadOnlyList<Jaltanix.Core.Features.Common.Selections.SettingChoice> wanted, System.Collections.Generic.IReadOnlyList<Jaltanix.Core.Features.Common.Selections.CarriedFile> carried, Jaltanix.Core.Features.Common.Catalog.CatalogScope scope);

    }
}
