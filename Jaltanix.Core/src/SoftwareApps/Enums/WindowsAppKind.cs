namespace Jaltanix.Core.Features.SoftwareApps.Enums
{
    /// <summary>
    /// Distinguishes what kind of removable component a Remove entry uninstalls.
    /// </summary>
    public enum WindowsAppKind
    {
        /// <summary>A removable Appx/Msix package.</summary>
        AppxPackage,

        /// <summary>A Feature-on-Demand capability.</summary>
        Capability,

        /// <summary>A Windows Optional Feature.</summary>
        OptionalFeature,

        /// <summary>A desktop (Win32/MSI) app detected by its uninstall registry entry and removed by its registered uninstall command.</summary>
        DesktopApp
    }
}
