/*
 * Turns an answer-file report into a summary request with one section whose rows are its findings,
 * ordered from the highest Severity value down. An Error finding gets the DidNotRun icon and
 * Critical tone; every other severity gets Status and Caution.
 */
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.WimUtil.Models;

namespace Jaltanix.UI.Features.WimUtil.Models;

/// <summary>The summary dialog of an answer-file check: one row per finding, faults before warnings.</summary>
public static class AnswerFileReportDialog
{
    /// <summary>
    /// OrderByDescending is stable, so findings of equal severity keep the report's order; each
    /// title's key is built from the rule, e.g. rule X looks up WIMUtil_AnswerFile_Rule_X.
    /// </summary>
    public static SummaryRequest Request(AnswerFileReport report, ILocalizationService localization) => new()
    {
        Title = localization.GetString("WIMUtil_AnswerFile_DialogTitle"),
        Sections =
        [
            new SummarySection(localization.GetString("WIMUtil_AnswerFile_FindingsHeading"),
            [
                .. report.Findings.OrderByDescending(f => f.Severity).Select(f => new SummaryRow(
                    f.Severity == AnswerFileSeverity.Error ? SummaryIcon.DidNotRun : SummaryIcon.Status,
                    localization.GetString($"WIMUtil_AnswerFile_Rule_{f.Rule}"),
                    f.Detail,
                    f.Location,
                    f.Severity == AnswerFileSeverity.Error ? SummaryTone.Critical : SummaryTone.Caution)),
            ]),
        ],
    };
}
