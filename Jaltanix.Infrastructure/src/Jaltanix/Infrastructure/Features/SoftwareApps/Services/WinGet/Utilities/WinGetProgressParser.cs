using System.Globalization;
using System.Text.RegularExpressions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Infrastructure.Features.SoftwareApps.Services.WinGet.Utilities;

/// <summary>
/// Reads winget's console lines: which phase a line marks, how far a progress line is, and the
/// user's-language text for the lines worth showing.
/// </summary>
internal static partial class WinGetProgressParser
{
    internal enum WinGetPhase
    {
        Found,
        Downloading,
        InstallerDlDone,
        Installing,
        Uninstalling,
        Complete,
    }

    /// <param name="Percent">Null for a line that marks a phase without saying how far it is.</param>
    internal sealed record WinGetProgressInfo(WinGetPhase Phase, int? Percent);

    // winget's English lines, matched at the start of the trimmed line. Order matters only where
    // one prefix starts another ("Successfully installed" vs the deferred-registration text).
    private static readonly (string Prefix, string Key, WinGetPhase? Phase, bool KeepRest)[] Lines =
    [
        ("Found ", "Progress_WinGetLine_Found", WinGetPhase.Found, true),
        ("Downloading ", "Progress_WinGetLine_Downloading", WinGetPhase.Downloading, true),
        ("Successfully verified installer hash", "Progress_WinGetLine_HashVerified", WinGetPhase.InstallerDlDone, false),
        ("Extracting archive", "Progress_WinGetLine_ExtractingArchive", null, false),
        ("Successfully extracted archive", "Progress_WinGetLine_ArchiveExtracted", null, false),
        ("Installing dependencies", "Progress_WinGetLine_InstallingDependencies", null, false),
        ("Starting package install", "Progress_WinGetLine_Installing", WinGetPhase.Installing, false),
        ("Starting package uninstall", "Progress_WinGetLine_Uninstalling", WinGetPhase.Uninstalling, false),
        ("Successfully installed", "Progress_WinGetLine_InstallSuccess", WinGetPhase.Complete, false),
        ("Successfully uninstalled", "Progress_WinGetLine_UninstallSuccess", WinGetPhase.Complete, false),
        (WinGetOutputStream.RegistrationDeferredLine, "Progress_WinGetLine_RegistrationDeferred", WinGetPhase.Complete, false),
        ("No installed package found", "Progress_WinGetLine_NoInstalledPackage", null, false),
        ("Multiple installed packages found", "Progress_WinGetLine_MultipleInstalledPackages", null, false),
        ("Failed when searching source", "Progress_WinGetLine_SourceUnavailable", null, false),
        ("Failed in attempting to update the source", "Progress_WinGetLine_SourceUnavailable", null, false),
        ("Waiting for another install", "Progress_WinGetLine_WaitingOnAnother", null, false),
        ("An unexpected error occurred", "Progress_WinGetLine_UnexpectedError", null, false),
        ("Uninstall abandoned", "Progress_WinGetLine_UninstallAbandoned", null, false),
        ("No uninstall command", "Progress_WinGetLine_NoUninstallCommand", null, false),
        ("Installer failed with exit code", "Progress_WinGetLine_Error", null, true),
        ("Uninstall failed with exit code", "Progress_WinGetLine_Error", null, true),
    ];

    // "12.5 MB / 80.0 MB": the download bar's byte counts.
    [GeneratedRegex(@"([\d.]+)\s*(B|KB|MB|GB)\s*/\s*([\d.]+)\s*(B|KB|MB|GB)", RegexOptions.IgnoreCase)]
    private static partial Regex SizeRatio();

    // "45%": the install bar of packaged installers.
    [GeneratedRegex(@"(\d{1,3})\s*%\s*$")]
    private static partial Regex Percent();

    /// <summary>
    /// The phase and percent a line tells, or null for a line that tells neither. Byte counts
    /// only appear while downloading; a bare percent only while installing.
    /// </summary>
    internal static WinGetProgressInfo? ParseLine(string line)
    {
        var text = line.Trim();
        if (SizeRatio().Match(text) is { Success: true } size)
        {
            var done = Bytes(size.Groups[1].Value, size.Groups[2].Value);
            var total = Bytes(size.Groups[3].Value, size.Groups[4].Value);
            return new(WinGetPhase.Downloading, total > 0 ? (int)Math.Clamp(done * 100 / total, 0, 100) : null);
        }

        if (Percent().Match(text) is { Success: true } percent)
            return new(WinGetPhase.Installing, Math.Min(int.Parse(percent.Groups[1].Value, CultureInfo.InvariantCulture), 100));

        return Known(text) is { Phase: { } phase } ? new(phase, null) : null;
    }

    /// <summary>
    /// The user's-language text for a known line, the line itself for other text, and null for
    /// blank lines and the spinner's frames.
    /// </summary>
    internal static string? TranslateLine(string line, ILocalizationService localization)
    {
        var text = line.Trim();
        if (text.Length == 0 || text is "-" or "\\" or "|" or "/")
            return null;
        if (Known(text) is not { } known)
            return text;
        return known.KeepRest
            ? localization.GetString(known.Key, text[known.Prefix.Length..].Trim())
            : localization.GetString(known.Key);
    }

    /// <summary>
    /// Shows one progress line on a task: its percent moves the bar, any other line becomes the
    /// status and terminal text.
    /// </summary>
    internal static void Forward(string line, ITaskProgressService? taskProgressService,
        ILocalizationService localization, ILogService? logService)
    {
        var progress = ParseLine(line);
        var text = TranslateLine(line, localization);
        if (progress?.Percent is { } percent)
        {
            taskProgressService?.UpdateDetailedProgress(new TaskProgressDetail { Progress = percent });
            return;
        }

        if (text is null)
            return;
        logService?.LogInformation(text);
        taskProgressService?.UpdateDetailedProgress(new TaskProgressDetail { StatusText = text, TerminalOutput = text });
    }

    private static (string Prefix, string Key, WinGetPhase? Phase, bool KeepRest)? Known(string text)
    {
        foreach (var entry in Lines)
        {
            if (text.StartsWith(entry.Prefix, StringComparison.OrdinalIgnoreCase))
                return entry;
        }

        return null;
    }

    private static double Bytes(string number, string unit)
    {
        var value = double.Parse(number, CultureInfo.InvariantCulture);
        return unit.ToUpperInvariant() switch
        {
            "KB" => value * 1024,
            "MB" => value * 1024 * 1024,
            "GB" => value * 1024 * 1024 * 1024,
            _ => value,
        };
    }
}
