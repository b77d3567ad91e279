using Jaltanix.Core.Features.SoftwareApps.Enums;

namespace Jaltanix.Core.Features.SoftwareApps.Models;

/// <summary>
/// Outcome of a single package install. Carries the reason the install failed
/// (when <see cref="Success"/> is false) and an optional error message.
/// </summary>
public record PackageInstallResult(
    bool Success,
    InstallFailureReason FailureReason = InstallFailureReason.None,
    string? ErrorMessage = null
)
{
    /// <summary>
    /// True when the install succeeded but the package's registration was deferred.
    /// </summary>
    public bool RegistrationDeferred { get; init; }

    /// <summary>
    /// Leaves FailureReason at None with no message; RegistrationDeferred stays false unless set
    /// with an initializer.
    /// </summary>
    public static PackageInstallResult Succeeded() => new(true);

    /// <summary>
    /// Failures always carry a reason, and the message may be null.
    /// </summary>
    public static PackageInstallResult Failed(InstallFailureReason reason, string? message = null) =>
        new(false, reason, message);
}
