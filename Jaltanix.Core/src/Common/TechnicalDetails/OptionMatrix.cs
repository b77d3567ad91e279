namespace Jaltanix.Core.Features.Common.TechnicalDetails;

/// <summary>
/// A setting's technical details as a table: one column per option, one row per value the options
/// write.
/// </summary>
public sealed class OptionMatrix
{
    public IReadOnlyList<string> Columns { get; init; } = [];

    public IReadOnlyList<OptionMatrixRow> Rows { get; init; } = [];

    /// <summary>One sentence per row for screen readers, which cannot follow the table's columns.</summary>
    public IEnumerable<string> AccessibleSummary =>
        Rows.Select(row => $"{row.Label}: {string.Join(", ", Columns.Zip(row.Values, (column, value) => $"{column} {value}"))}");
}

/// <summary>One row: what is written, the value under each option, and the registry key it lives in if any.</summary>
public sealed record OptionMatrixRow(string Label, IReadOnlyList<string> Values, string? RegistryKey = null);
