namespace Jaltanix.Core.Features.Common.Selections
{
    /// <summary>
    /// Starting posture for the Create Package Builder selection tree.
    /// </summary>
    public enum BuilderSeed
    {
        /// <summary>Opt into or out of everything according to what the host machine detects.</summary>
        CurrentMachine,

        /// <summary>Opt into the built-in recommended optimization preset.</summary>
        Recommended,

        /// <summary>Start from the Windows default settings.</summary>
        WindowsDefaults,

        /// <summary>
        /// Apply the settings recorded in a loaded configuration file.
        /// </summary>
        ConfigFile
    }
}
