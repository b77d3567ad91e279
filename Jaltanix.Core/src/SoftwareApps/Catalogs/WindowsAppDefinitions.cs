using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.Core.Features.SoftwareApps.Catalogs;

/// <summary>The Windows apps (AppX packages) Jaltanix can remove.</summary>
public static class WindowsAppDefinitions
{
    private static readonly ItemGroup Apps = new("Windows apps",
    [
        new ItemDefinition
        {
            Id = "windows-app-edge",
            Name = "Microsoft Edge",
            AppxPackageName = ["Microsoft.MicrosoftEdge.Stable"],
            WinGetPackageId = ["Microsoft.Edge"],
            // Edge does not come off with the AppX removal; it has a script of its own.
            RemovalScript = () => EdgeRemovalScript.GetScript(),
            RemovalScriptName = EdgeRemovalScript.ScriptName,
        },
        new ItemDefinition
        {
            Id = "windows-app-onenote",
            Name = "OneNote",
            AppxPackageName = ["Microsoft.Office.OneNote"],
            MsStoreId = "9WZDNCRFHVJL",
        },
        new ItemDefinition
        {
            Id = "windows-app-copilot",
            Name = "Copilot",
            // OfficeHub can be the Copilot wrapper; the Copilot removal takes only those OfficeHub packages.
            AppxPackageName = ["Microsoft.Copilot", "Microsoft.MicrosoftOfficeHub"],
        },
    ]);

    public static ItemGroup GetWindowsApps() => Apps;
}
