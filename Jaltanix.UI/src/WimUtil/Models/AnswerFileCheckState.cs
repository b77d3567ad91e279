using CommunityToolkit.Mvvm.ComponentModel;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.WimUtil.Interfaces;
using Jaltanix.Core.Features.WimUtil.Models;

namespace Jaltanix.UI.Features.WimUtil.Models;

/// <summary>
/// What the autounattend.xml check found: the report itself and the answer file it describes.
/// </summary>
public partial class AnswerFileCheckState : ObservableObject
{
    /// <summary>The answer file the report describes.</summary>
    [ObservableProperty]
    private string? _subject;

    [ObservableProperty]
    private AnswerFileReport? _lastReport;

    public void Publish(string subject, AnswerFileReport report)
    {
        Subject = subject;
        LastReport = report;
    }

    /// <summary>
    /// Re-validates the answer file after it changed. Shows the report again only when it has
    /// findings that differ from the last report.
    /// </summary>
    public async Task RecheckAfterChangeAsync(
        string answerFile, IAnswerFileValidator validator, IDialogService dialogService,
        ILocalizationService localizationService, ILogService logService)
    {
        try
        {
            // Read before Publish overwrites LastReport. Read afterwards, it would always equal
            // the new report and would never be shown again.
            var previous = LastReport;
            var report = await validator.ValidateAsync(answerFile);
            Publish(answerFile, report);
            // A report without findings is never shown. The comparison follows order, so the same
            // findings in a different order count as changed.
            if (report.Findings.Count > 0 && !SameFindings(report, previous))
            {
                await dialogService.ShowSummaryAsync(
                    AnswerFileReportDialog.Request(report, localizationService));
            }
        }
        catch (Exception ex)
        {
            // If validation throws, the earlier report stays published.
            logService.LogWarning($"Could not check autounattend.xml: {ex.Message}");
        }
    }

    private static bool SameFindings(AnswerFileReport report, AnswerFileReport? previous)
    {
        if (previous == null)
        {
            // Without an earlier report, the first report with findings is always shown.
            return false;
        }

        return report.Findings.Select(f => (f.Rule, f.Severity, f.Detail)).SequenceEqual(
            previous.Findings.Select(f => (f.Rule, f.Severity, f.Detail)));
    }
}
