using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.Core.Features.SoftwareApps.Catalogs;

/// <summary>The apps Jaltanix installs through a package manager.</summary>
public static class ExternalAppDefinitions
{
    private static readonly ItemGroup Apps = new("External apps",
    [
        // The name its installer gives its Uninstall entry, which the scan matches where winget is missing.
        new ItemDefinition { Id = "external-app-vscode", Name = "Microsoft Visual Studio Code", WinGetPackageId = ["Microsoft.VisualStudioCode"] },
    ]);

    public static ItemGroup GetExternalApps() => Apps;
}
