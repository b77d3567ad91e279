namespace Jaltanix.Core.Features.SoftwareApps.Enums
{
    /// <summary>What the background updater does when it finds an outdated app.</summary>
    public enum AppUpdateAction
    {
        /// <summary>Just raise the indicator - the user updates from Software &amp; Apps.</summary>
        Notify,

        /// <summary>Update the app without asking.</summary>
        Install
    }
}
