using Jaltanix.Core.Features.SoftwareApps.Enums;
using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.Core.Features.SoftwareApps.Interfaces;

/// <summary>Removes Windows apps, now or through the removal scripts and their tasks.</summary>
public interface IBloatRemovalService
{
    /// <summary>Writes the removal scripts that remove these apps.</summary>
    Task WriteRemovalScriptsAsync(IReadOnlyList<ItemDefinition> items);

    /// <summary>Registers the removal tasks that run the scripts of these apps.</summary>
    Task PersistRemovalScriptsAsync(IReadOnlyList<ItemDefinition> items);

    Task<RemovalOutcome> ExecuteDedicatedScriptAsync(RemovalScript script, CancellationToken cancellationToken = default);

    Task<RemovalOutcome> ExecuteBloatRemovalAsync(IReadOnlyList<ItemDefinition> items, CancellationToken cancellationToken = default);
}
