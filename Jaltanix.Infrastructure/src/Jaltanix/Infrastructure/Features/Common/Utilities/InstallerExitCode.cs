namespace Jaltanix.Infrastructure.Features.Common.Utilities;

// The exit codes by which an installer reports success.
internal static class InstallerExitCode
{
    /// <summary>
    /// Windows Installer returns this when it succeeded but needs a restart to finish.
    /// </summary>
    public const int RebootRequired = 3010; // ERROR_SUCCESS_REBOOT_REQUIRED

    /// <summary>
    /// Every other exit code counts as a failure, including other nonzero codes that installers may
    /// also use for success.
    /// </summary>
    public static bool IsSuccess(int exitCode) => exitCode is 0 or RebootRequired;

}
