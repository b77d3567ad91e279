using System;
using Jaltanix.Core.Features.Common.Enums;

namespace Jaltanix.Core.Features.Common.Interfaces
{
    /// <summary>
    /// Log of settings and app changes. Entries can be grouped into a batch under a header.
    /// </summary>
    public interface IChangeHistoryService
    {
        /// <summary>
        /// Records a value change as before and after text under the localized group name.
        /// </summary>
        void LogSettingChange(string displayName, string localizedGroupName, string before, string after);
        /// <summary>
        /// Records a one-off action that has no before or after value.
        /// </summary>
        void LogSettingAction(string displayName, string localizedGroupName);
        void LogAppChange(string appDisplayName, Jaltanix.Core.Features.Common.Enums.AppChangeKind kind);
        /// <summary>
        /// Entries logged before the returned handle is disposed are grouped under this header.
        /// </summary>
        System.IDisposable BeginBatch(string localizedHeader);
        string GetFilePath();
    }
}
