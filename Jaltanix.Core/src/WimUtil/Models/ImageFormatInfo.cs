/*
 * Describes an image file by format, path, size, editions, build numbers and architecture, and
 * pairs each edition's index with its names.
 */
namespace Jaltanix.Core.Features.WimUtil.Models;

public record ImageFormatInfo
{
    public ImageFormat Format { get; init; }
    public string FilePath { get; init; } = string.Empty;
    public long FileSizeBytes { get; init; }
    /// <summary>
    /// Defaults to an empty list when the initializer does not set it.
    /// </summary>
    public IReadOnlyList<ImageEdition> Editions { get; init; } = [];
    public int Build { get; init; }
    public int Ubr { get; init; }
    public string Architecture { get; init; } = string.Empty;
}

public sealed record ImageEdition(int Index, string Name, string EditionId);
