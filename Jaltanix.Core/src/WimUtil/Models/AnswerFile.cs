namespace Jaltanix.Core.Features.WimUtil.Models;

/// <summary>A single linter finding tagged with the rule that produced it.</summary>
public sealed record AnswerFileFinding(AnswerFileRule Rule, AnswerFileSeverity Severity, string Location, string Detail);

/// <summary>The linter result for one answer file.</summary>
public sealed record AnswerFileReport(IReadOnlyList<AnswerFileFinding> Findings)
{
    /// <summary>True when the file is recognised as Jaltanix-generated.</summary>
    public bool IsJaltanixGenerated { get; init; }

    /// <summary>The overall outcome: <see cref="AnswerFileVerdict.WillFail"/> if any
    /// <see cref="AnswerFileSeverity.Error"/> finding exists, otherwise
    /// <see cref="AnswerFileVerdict.MayFail"/> if any finding exists, otherwise
    /// <see cref="AnswerFileVerdict.Clean"/>.</summary>
    public AnswerFileVerdict Verdict
    {
        get
        {
            // Any Error finding outranks all others, so one error makes the verdict WillFail.
            if (Findings.Any(static f => f.Severity == AnswerFileSeverity.Error))
            {
                return AnswerFileVerdict.WillFail;
            }

            // Any other finding, whatever its severity, gives MayFail; only an empty list gives
            // Clean.
            return Findings.Count > 0 ? AnswerFileVerdict.MayFail : AnswerFileVerdict.Clean;
        }
    }

    /// <summary>Throws when any error finding exists or the parser was unavailable.</summary>
    public void ThrowIfInvalidGenerated()
    {
        // ParserUnavailable blocks even without Error severity, so a MayFail report can still
        // throw here.
        var blocking = Findings
            .Where(static f => f.Severity == AnswerFileSeverity.Error || f.Rule == AnswerFileRule.ParserUnavailable)
            .ToList();

        if (blocking.Count > 0)
        {
            // One "Location: Detail" line per blocking finding, in reported order.
            throw new InvalidOperationException(
                string.Join(Environment.NewLine, blocking.Select(static f => f.Location + ": " + f.Detail)));
        }
    }
}
