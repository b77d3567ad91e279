using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.Core.Features.SoftwareApps.Utilities;

public static class InstalledStatus
{
    /// <summary>
    /// A catalog entry owns an Uninstall entry by the registry key name it names; an entry
    /// without one by its display name.
    /// </summary>
    public static bool MatchesUninstallEntry(ItemDefinition definition, UninstallEntry entry) =>
        definition.RegistrySubKeyName is { Length: > 0 } key
            ? key.Equals(entry.KeyName, StringComparison.OrdinalIgnoreCase)
            : definition.Name.Length > 0 && definition.Name.Equals(entry.DisplayName, StringComparison.OrdinalIgnoreCase);
}
