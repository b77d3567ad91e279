namespace Jaltanix.Core.Features.SoftwareApps.Enums
{
    /// <summary>How often the background updater checks installed apps for new versions.</summary>
    public enum AppUpdateCheckFrequency
    {
        /// <summary>Automatic checking doesn't run.</summary>
        Off,

        /// <summary>
        /// Off comes first, so an unset value means no checking.
        /// </summary>
        Daily,
        Weekly
    }
}
