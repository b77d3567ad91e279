/*
 * Immutable records describing a summary: sections of rows, an optional string-cell table and
 * verdict, plus a request bundling them with button, copy and checkbox texts.
 */
namespace Jaltanix.Core.Features.Common.Models;

/// <summary>
/// Only Icon and Title are required; Tone defaults to Neutral.
/// </summary>
public sealed record SummaryRow(
    SummaryIcon Icon,
    string Title,
    string? Detail = null,
    string? Code = null,
    SummaryTone Tone = SummaryTone.Neutral);

public sealed record SummarySection(string Heading, IReadOnlyList<SummaryRow> Rows);

public sealed record SummaryTable(
    IReadOnlyList<string> Columns,
    IReadOnlyList<SummaryTableGroup> Groups);

public sealed record SummaryTableGroup(
    string Heading,
    IReadOnlyList<IReadOnlyList<string>> Rows);

public sealed record SummaryVerdict(SummaryTone Tone, string Title, string? Message = null);

/// <summary>
/// Unset text properties are empty strings and Sections an empty array; Verdict, Table, CopyText
/// and CheckboxText stay null.
/// </summary>
public sealed record SummaryRequest
{
    public string Title { get; init; } = string.Empty;
    public string Message { get; init; } = string.Empty;
    public SummaryVerdict? Verdict { get; init; }
    public IReadOnlyList<SummarySection> Sections { get; init; } = Array.Empty<SummarySection>();
    public SummaryTable? Table { get; init; }
    public string ConfirmButtonText { get; init; } = string.Empty;
    public string CancelButtonText { get; init; } = string.Empty;
    public string? CopyText { get; init; }
    public string? CheckboxText { get; init; }
}
