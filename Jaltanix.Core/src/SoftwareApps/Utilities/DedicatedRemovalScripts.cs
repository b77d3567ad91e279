/*
 * Builds one RemovalScript for each distinct script name among items that have a script of their
 * own. An item's name is its RemovalScriptName, or its Id when that is null, compared ignoring
 * case, and the first item with a name wins.
 */
using Jaltanix.Core.Features.Common.Constants;
using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.Core.Features.SoftwareApps.Utilities;

public static class DedicatedRemovalScripts
{
    /// <summary>The removal scripts of these items, once each however many items share one.</summary>
    public static IEnumerable<RemovalScript> OnePerScript(IEnumerable<ItemDefinition> items) =>
        items.Where(item => item.RemovalScript is not null)
            .DistinctBy(item => item.RemovalScriptName ?? item.Id, StringComparer.OrdinalIgnoreCase)
            .Select(item =>
            {
                // This one name is both the task name and the file stem in the scripts folder, so
                // a name X gives X.ps1.
                var name = item.RemovalScriptName ?? item.Id;
                return new RemovalScript
                {
                    Name = name,
                    TargetScheduledTaskName = name,
                    ActualScriptPath = ScriptPaths.ScriptsDirectory + @"\" + name + ".ps1",
                    Content = item.RemovalScript!(),
                };
            });
}
