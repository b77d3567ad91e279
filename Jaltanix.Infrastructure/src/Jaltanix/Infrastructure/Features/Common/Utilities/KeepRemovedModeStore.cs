using System;
using System.Linq;
using Jaltanix.Core.Features.Common.Constants;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Catalogs;

namespace Jaltanix.Infrastructure.Features.Common.Utilities;

// The machine-wide setting that decides whether removed apps are kept away. It is stored
// in the machine registry.
internal static class KeepRemovedModeStore
{
    internal const string Key = @"HKEY_LOCAL_MACHINE\SOFTWARE\Jaltanix\KeepRemoved";
    internal const string ModeValue = "Mode";
    internal const string EnabledValue = "Enabled";

    // The scheduled removal tasks: the general bloat removal plus the removal script of
    // each app that has one.
    internal static readonly string[] RemovalTaskNames =
        new[] { "BloatRemoval" }
        .Concat(WindowsAppDefinitions.GetWindowsApps().Items
            .Select(a => a.RemovalScriptName).OfType<string>()
            .Distinct())
        .ToArray();

    internal static bool IsSetting(string valueName) =>
        valueName.Equals(ModeValue, StringComparison.OrdinalIgnoreCase)
        || valueName.Equals(EnabledValue, StringComparison.OrdinalIgnoreCase);

    internal static string ScriptPath(IFileSystemService fileSystem, string taskName) =>
        fileSystem.CombinePath(ScriptPaths.ScriptsDirectory, taskName + ".ps1");

    // A stored, known mode wins. Otherwise the mode follows whether any removal script is
    // present.
    internal static KeepRemovedMode Read(IWindowsRegistryService registry, IFileSystemService fileSystem)
    {
        var stored = registry.GetValue(Key, ModeValue) as string;
        // IsDefined refuses numeric strings such as "7" that TryParse accepts but that name no
        // mode.
        if (stored != null && Enum.TryParse(stored, out KeepRemovedMode mode) && Enum.IsDefined(mode))
        {
            return mode;
        }

        // With no stored value, any removal script still present on disk means removal was on
        // before, so the lighter mode is assumed.
        return RemovalTaskNames.Any(name => fileSystem.FileExists(ScriptPath(fileSystem, name)))
            ? KeepRemovedMode.OnlyDesktopIcons
            : KeepRemovedMode.Off;
    }
}
