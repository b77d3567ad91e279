using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Infrastructure.Features.SoftwareApps.Services.WinGet.Utilities;

/// <summary>How a winget.exe run ended.</summary>
internal static class WinGetCliRunner
{
    /// <param name="ExitCode">winget's exit code; its failures are HRESULTs, so often negative.</param>
    /// <param name="Cancelled">True when the run was stopped because the user cancelled.</param>
    internal sealed record WinGetCliResult(int ExitCode, bool Cancelled = false);

    /// <summary>
    /// A line saying why the process did not end by itself, or null when it did.
    /// </summary>
    internal static string? DescribeTermination(WinGetCliResult result, ILocalizationService localization) =>
        result.Cancelled ? localization.GetString("WinGet_TerminatedCancelled") : null;
}
