/*
 * Declares enabling or disabling one scheduled task by path, and reading the enabled states of
 * many paths at once.
 */
using System.Collections.Generic;
using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Core.Features.Common.Interfaces
{
    public interface IScheduledTaskStateService
    {
        Jaltanix.Core.Features.Common.Models.OperationResult SetTaskEnabled(string taskPath, bool enabled);
        IReadOnlyDictionary<string, bool?> GetTasksEnabled(IReadOnlyCollection<string> taskPaths);
    }
}
