/*
 * Filters a parsed update list down to the builds and updates whose download details all agree
 * with each other, logging a warning for each dropped entry. Validate rejects an unsupported
 * schema outright, then checks each build with CheckBuild and each of its updates through
 * TryCheckUpdate, which runs CheckUpdate and turns any exception into a problem text. CheckUpdate
 * in turn runs CheckFile on every file. Each check returns the first problem it finds as text, or
 * null when the entry passes, so the first failing rule decides the logged reason.
 */
using System.Text.RegularExpressions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.WimUtil.Models;

namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>
/// Keeps only the list entries that cannot redirect a downloaded update: well-formed KB codes,
/// positive UBRs, a file chain ending at the target, https Microsoft catalog download URLs
/// whose file names agree with the declared build, architecture, KB and hashes. A bad build is
/// skipped; a bad update within a build drops only that update.
/// </summary>
internal static class WindowsUpdateListValidator
{
    private const int SupportedSchema = 1;
    /// <summary>
    /// UrlPrefix is matched against the raw text before parsing, and Host is compared again against
    /// the parsed Uri, so both must name the same catalog host.
    /// </summary>
    private const string UrlPrefix = "https://catalog.sf.dl.delivery.mp.microsoft.com/";
    private const string Host = "catalog.sf.dl.delivery.mp.microsoft.com";
    private const string TargetRole = "target";
    private const string CheckpointRole = "checkpoint";

    /// <summary>
    /// The \z anchor matches only at the true end of the string, so unlike $ it does not accept a
    /// trailing newline.
    /// </summary>
    private static readonly Regex KbPattern = new("^KB[0-9]{7}\\z", RegexOptions.CultureInvariant);
    private static readonly Regex PathPattern = new(
        "^/filestreamingservice/files/[0-9a-f-]{36}/public/[a-z0-9.\\-_]+\\.msu\\z",
        RegexOptions.CultureInvariant);
    /// <summary>
    /// Group 1 is the seven KB digits, group 2 the architecture, and group 3 the 40-hex SHA1 that
    /// CheckFile compares against the declared hash.
    /// </summary>
    private static readonly Regex NamePattern = new(
        "^windows1[01]\\.0-kb([0-9]{7})-(x64|arm64)_([0-9a-f]{40})\\.msu\\z",
        RegexOptions.CultureInvariant);
    private static readonly Regex Sha1Pattern = new("^[0-9a-f]{40}\\z", RegexOptions.CultureInvariant);
    private static readonly Regex Sha256Pattern = new("^[0-9a-f]{64}\\z", RegexOptions.CultureInvariant);

    public static IReadOnlyList<WindowsUpdateBuild> Validate(WindowsUpdateList list, ILogService logService)
    {
        if (list.Schema != SupportedSchema)
        {
            logService.LogWarning($"Windows update list has schema {list.Schema}; only schema {SupportedSchema} is read.");
            return [];
        }

        List<WindowsUpdateBuild> kept = [];
        // A null Builds array is read as an empty list, so the result is empty rather than an
        // exception.
        foreach (var build in list.Builds ?? [])
        {
            List<WindowsUpdate> keptUpdates = [];
            string? buildProblem = null;
            try
            {
                buildProblem = CheckBuild(build);
                if (buildProblem is null)
                {
                    foreach (var update in build.Updates)
                    {
                        var updateProblem = TryCheckUpdate(build, update);
                        if (updateProblem is null)
                        {
                            keptUpdates.Add(update);
                        }
                        else
                        {
                            logService.LogWarning($"Dropped update {update.Kb} for build {build.Build} {build.Arch}: {updateProblem}.");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception here, including a null build entry or a null Updates list, drops
                // the whole build; clearing keptUpdates discards updates already accepted before
                // the throw.
                buildProblem = $"malformed entry ({ex.Message})";
                keptUpdates.Clear();
            }

            if (buildProblem is not null)
            {
                // build?.Build keeps this log line working when the entry itself was null.
                logService.LogWarning($"Dropped build {build?.Build}: {buildProblem}.");
            }
            else if (keptUpdates.Count > 0)
            {
                // The kept build is a copy whose Updates holds only the surviving updates; a build
                // with no surviving updates is left out without a warning.
                kept.Add(build! with { Updates = keptUpdates });
            }
        }
        return kept;
    }

    // Problem text for a build that cannot be used at all, or null.
    private static string? CheckBuild(WindowsUpdateBuild build)
    {
        if (build.Build <= 0)
        {
            return "build number is not positive";
        }
        // Arch is compared case-sensitively here, while FindUpdateAsync matches the architecture
        // ignoring case.
        if (build.Arch != "x64" && build.Arch != "arm64")
        {
            return "architecture is not x64 or arm64";
        }
        return null;
    }

    // A malformed nested entry (e.g. a null file or metadata object) is dropped like any other
    // problem rather than failing the whole load.
    private static string? TryCheckUpdate(WindowsUpdateBuild build, WindowsUpdate update)
    {
        try
        {
            return CheckUpdate(build, update);
        }
        catch (Exception ex)
        {
            return $"malformed entry ({ex.Message})";
        }
    }

    // Problem text for an update that cannot be used, or null when it is sound.
    private static string? CheckUpdate(WindowsUpdateBuild build, WindowsUpdate update)
    {
        if (!KbPattern.IsMatch(update.Kb))
        {
            return "KB is not in the form KB1234567";
        }
        if (update.TargetUbr <= 0)
        {
            return "target UBR is not positive";
        }

        var files = update.Files;
        if (files.Count == 0)
        {
            return "no files";
        }
        if (files.Any(file => file.Role != CheckpointRole && file.Role != TargetRole))
        {
            return "a file has a role other than checkpoint or target";
        }
        // The single target must be the last file, so any checkpoints come before it: [checkpoint,
        // target] passes, while [target, checkpoint] or [target, target] fails.
        if (files.Count(file => file.Role == TargetRole) != 1 || files[^1].Role != TargetRole)
        {
            return "there is not exactly one target, last";
        }
        // The update's KB must be its target file's KB; checkpoint files may carry a different KB.
        if (files[^1].Kb != update.Kb)
        {
            return "the target file's KB differs from the update's KB";
        }
        foreach (var file in files)
        {
            var fileProblem = CheckFile(build, file);
            if (fileProblem is not null)
            {
                return $"file {file.FileName}: {fileProblem}";
            }
        }
        return null;
    }

    // Problem text for a file that cannot be used, or null when fetching it is safe.
    private static string? CheckFile(WindowsUpdateBuild build, WindowsUpdateFile file)
    {
        // The text checks reject '?' or '#' anywhere after the prefix, and the parsed Uri is then
        // checked again for https, the exact host, no user info, no query or fragment, and a path
        // matching PathPattern.
        if (file.Url is not { } url || !url.StartsWith(UrlPrefix, StringComparison.Ordinal) ||
            url.AsSpan(UrlPrefix.Length).IndexOfAny(['?', '#']) >= 0 ||
            !Uri.TryCreate(url, UriKind.Absolute, out var uri) ||
            uri.Scheme != Uri.UriSchemeHttps || uri.Host != Host || uri.UserInfo.Length > 0 ||
            uri.Query.Length > 0 || uri.Fragment.Length > 0 || !PathPattern.IsMatch(uri.AbsolutePath))
        {
            return "the URL is not an https catalog download URL";
        }
        // The last path segment (".../public/name.msu" gives "name.msu") must equal the declared
        // FileName exactly, case included.
        var fileNameFromUrl = uri.AbsolutePath[(uri.AbsolutePath.LastIndexOf('/') + 1)..];
        if (file.FileName != fileNameFromUrl)
        {
            return "the file name differs from the URL's last segment";
        }

        var match = NamePattern.Match(file.FileName);
        if (!match.Success)
        {
            return "the file name is not a Windows update name";
        }
        if (match.Groups[2].Value != build.Arch)
        {
            return "the file name's architecture differs from the build's";
        }
        // For a name containing "-kb5001234-", group 1 is "5001234", and the rebuilt "KB5001234"
        // must equal file.Kb.
        if ($"KB{match.Groups[1].Value}" != file.Kb)
        {
            return "the file name's KB differs from the file's KB";
        }
        // SHA1 comes from the file name and is checked here only for agreement; SHA256 is only
        // format-checked here, and the file's content is verified against it after download.
        if (!Sha1Pattern.IsMatch(file.Sha1) || match.Groups[3].Value != file.Sha1)
        {
            return "SHA1 is not 40 lower-case hex or differs from the file name";
        }
        if (!Sha256Pattern.IsMatch(file.Sha256))
        {
            return "SHA256 is not 64 lower-case hex";
        }
        if (file.Size <= 0)
        {
            return "size is not positive";
        }
        return null;
    }
}
