namespace Jaltanix.Core.Features.SoftwareApps.Enums
{
    /// <summary>
    /// Which detection backend found that an application was installed.
    /// </summary>
    public enum DetectionSource
    {
        /// <summary>Found in the winget installed-package list.</summary>
        WinGet,

        /// <summary>Found in the Chocolatey package list.</summary>
        Chocolatey,

        /// <summary>Found among the AppX packages.</summary>
        AppX,

        /// <summary>Found in an uninstall registry entry.</summary>
        Registry,

        /// <summary>Found by probing a known file on disk.</summary>
        FileSystem
    }
}
