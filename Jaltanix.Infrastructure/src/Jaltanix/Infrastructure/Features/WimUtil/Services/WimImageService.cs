using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.WimUtil.Exceptions;
using Jaltanix.Core.Features.WimUtil.Interfaces;
using Jaltanix.Core.Features.WimUtil.Models;

namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>Reads and exports the install image of a working directory with dism.exe.</summary>
internal sealed class WimImageService(IDismProcessRunner dism, IFileSystemService files, ILogService log) : IWimImageService
{
    // ERROR_DISK_FULL, as dism.exe gives it back: plain or as an HRESULT.
    private const int DiskFull = 112;
    /// <summary>
    /// ERROR_DISK_FULL wrapped as a Win32 HRESULT: 0x8007 in the high word and 0x0070 (112) in the
    /// low word. The cast must be unchecked, since the value exceeds int.MaxValue.
    /// </summary>
    private const int DiskFullResult = unchecked((int)0x80070070);

    public async Task<ImageFormatInfo?> DetectImageFormatAsync(string workingDirectory)
    {
        if (ImageOf(workingDirectory) is not { } image)
            return null;
        var entries = new List<DismImageEntry>();
        foreach (var index in await IndexesAsync(image, CancellationToken.None).ConfigureAwait(false))
        {
            // If any one index cannot be described, the whole result is null rather than a partial
            // list of editions.
            if (await EntryAsync(image, index, CancellationToken.None).ConfigureAwait(false) is not { } entry)
                return null;
            entries.Add(entry);
        }

        // Null also covers an unreadable summary, which leaves the index list empty.
        if (entries.Count == 0)
            return null;
        // The editions of one medium share its build and architecture.
        return new ImageFormatInfo
        {
            Format = FormatOf(image),
            FilePath = image,
            FileSizeBytes = files.GetFileSize(image),
            Editions = [.. entries.Select(e => new ImageEdition(e.Index, e.Name, e.EditionId))],
            Build = entries[0].Build,
            Ubr = entries[0].Ubr,
            Architecture = entries[0].Architecture,
        };
    }

    /// <summary>
    /// Only the named edition is exported, so the result holds that one image, always as a wim.
    /// </summary>
    public Task<ImageRewriteOutcome> KeepEditionAsWimAsync(string workingDirectory, string editionName,
        IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken) =>
        ExportAsync(workingDirectory, ImageFormat.Wim, [$"/SourceName:\"{editionName}\""], progress, cancellationToken);

    public async Task<ImageRewriteOutcome> RewriteAsync(string workingDirectory, ImageFormat format,
        IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken)
    {
        var image = ImageOf(workingDirectory) ?? throw new FileNotFoundException("The working directory has no install image", workingDirectory);
        var indexes = await IndexesAsync(image, cancellationToken).ConfigureAwait(false);
        // Every index is exported in its existing order, so all editions are kept and only the
        // format changes.
        return await ExportAsync(workingDirectory, format, [.. indexes.Select(i => $"/SourceIndex:{i}")], progress, cancellationToken).ConfigureAwait(false);
    }

    // Exports the chosen images into a new file, one dism run each, which then takes the image's
    // place; the old file goes when it has another name.
    private async Task<ImageRewriteOutcome> ExportAsync(string workingDirectory, ImageFormat format, string[] sources,
        IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken)
    {
        var image = ImageOf(workingDirectory) ?? throw new FileNotFoundException("The working directory has no install image", workingDirectory);
        var extension = format == ImageFormat.Esd ? "esd" : "wim";
        var target = files.CombinePath(workingDirectory, "sources", $"install.{extension}");
        // The export goes to a side file so that a failed run never touches the current image.
        var export = files.CombinePath(workingDirectory, "sources", $"install.new.{extension}");
        // Each dism run adds an image to the destination, so a leftover file from an earlier run
        // would carry stale images into the result.
        if (files.FileExists(export))
            files.DeleteFile(export);

        // recovery is the compression an esd needs.
        var compress = format == ImageFormat.Esd ? "recovery" : "max";
        // Each source adds one image to the export, and the new indexes follow the order of
        // sources.
        foreach (var source in sources)
        {
            var (exitCode, output) = await dism.RunProcessWithProgressAsync("dism.exe",
                $"/English /Export-Image /SourceImageFile:\"{image}\" {source} /DestinationImageFile:\"{export}\" /Compress:{compress} /CheckIntegrity",
                progress, cancellationToken).ConfigureAwait(false);
            if (exitCode == 0)
                continue;
            // Only the last 500 characters of output are logged; shorter output is logged whole.
            log.LogWarning($"Exporting {image} failed ({exitCode}): {output[^Math.Min(output.Length, 500)..]}");
            // The partial export is removed on every failure, disk full included, and the original
            // stays as it was.
            if (files.FileExists(export))
                files.DeleteFile(export);
            if (exitCode is DiskFull or DiskFullResult)
                throw new InsufficientDiskSpaceException($"Not enough free space beside {image} to export it");
            return new ImageRewriteOutcome(false);
        }

        // The original is replaced only after every export has succeeded. When the format is
        // unchanged, target is the image itself and this overwrites it.
        files.MoveFileReplacing(export, target);
        // Paths compare case-insensitively, as on Windows. A match means the move has already
        // replaced the image, so nothing is left to delete.
        if (string.Equals(image, target, StringComparison.OrdinalIgnoreCase))
            return new ImageRewriteOutcome(true);
        try
        {
            files.DeleteFile(image);
            return new ImageRewriteOutcome(true);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            // The rewrite still counts as done, and the undeleted path goes back to the caller.
            log.LogWarning($"Could not delete {image}: {ex.Message}");
            return new ImageRewriteOutcome(true, image);
        }
    }

    /// <summary>
    /// install.wim wins when both files exist; the result is null when neither does.
    /// </summary>
    private string? ImageOf(string workingDirectory) =>
        new[] { "install.wim", "install.esd" }
            .Select(name => files.CombinePath(workingDirectory, "sources", name))
            .FirstOrDefault(files.FileExists);

    private static ImageFormat FormatOf(string image) =>
        image.EndsWith(".esd", StringComparison.OrdinalIgnoreCase) ? ImageFormat.Esd : ImageFormat.Wim;

    // The image's indexes, from its summary; none when dism cannot read it.
    private async Task<List<int>> IndexesAsync(string image, CancellationToken cancellationToken)
    {
        var output = await InfoAsync($"/ImageFile:\"{image}\"", cancellationToken).ConfigureAwait(false);
        // Index values that are not numbers are skipped. A failed dism run yields an empty list
        // rather than an exception.
        return [.. Fields(output ?? string.Empty)
            .Where(f => f.Key == "Index" && int.TryParse(f.Value, out _))
            .Select(f => int.Parse(f.Value))];
    }

    // One index in detail: "Version : 10.0.26100", "ServicePack Build : 1742", "Edition : Professional".
    private async Task<DismImageEntry?> EntryAsync(string image, int index, CancellationToken cancellationToken)
    {
        if (await InfoAsync($"/ImageFile:\"{image}\" /Index:{index}", cancellationToken).ConfigureAwait(false) is not { } output)
            return null;
        // When a key repeats, its first value is kept.
        var fields = Fields(output).GroupBy(f => f.Key).ToDictionary(g => g.Key, g => g.First().Value);
        string Field(string key) => fields.GetValueOrDefault(key, string.Empty);
        // Build is the third part of Version, so 10.0.26100 gives 26100. Ubr comes from
        // "ServicePack Build", so 1742 gives 1742. Missing or unparsable values give 0.
        var version = Field("Version").Split('.');
        return new DismImageEntry(index, Field("Name"),
            Build: version.Length > 2 && int.TryParse(version[2], out var build) ? build : 0,
            EditionId: Field("Edition"),
            Ubr: int.TryParse(Field("ServicePack Build"), out var ubr) ? ubr : 0,
            Architecture: Field("Architecture").ToLowerInvariant());
    }

    /// <summary>
    /// Null on a non-zero exit code, after logging the tail of the output.
    /// </summary>
    private async Task<string?> InfoAsync(string arguments, CancellationToken cancellationToken)
    {
        // English field names whatever the language of the system.
        var (exitCode, output) = await dism.RunProcessWithProgressAsync("dism.exe", $"/English /Get-ImageInfo {arguments}", null, cancellationToken).ConfigureAwait(false);
        if (exitCode == 0)
            return output;
        log.LogWarning($"dism.exe could not read the image ({exitCode}): {output[^Math.Min(output.Length, 500)..]}");
        return null;
    }

    // The "Key : Value" lines of dism's output, in order.
    private static IEnumerable<(string Key, string Value)> Fields(string output) =>
        output.Split('\n')
            .Select(line => line.Split(" : ", 2))
            .Where(parts => parts.Length == 2)
            .Select(parts => (parts[0].Trim(), parts[1].Trim()));
}
