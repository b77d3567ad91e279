/*
 * Builds the optional body of a mode-entry dialog from its notes: a bold reason, a warning bar,
 * and an explanation with a don't-show-again check box, each added only when its text is
 * non-empty. Build returns null when none of them apply, so the caller can leave the body out.
 * HideExplanation reads the check box afterwards and is false if no explanation was shown or Build
 * has not run.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.UI.Helpers;

namespace Jaltanix.UI.Features.Common.Dialogs;

internal sealed class ModeEntrySections
{
    private readonly ILocalizationService localization;
    private readonly ModeEntryNotes entryNotes;
    private CheckBox? _dontShowAgain;

    public ModeEntrySections(ILocalizationService localization, ModeEntryNotes notes)
    {
        this.localization = localization;
        entryNotes = notes;
    }

    public bool HideExplanation => _dontShowAgain?.IsChecked ?? false;

    public StackPanel? Build()
    {
        var panel = new StackPanel { Spacing = 12 };
        if (!string.IsNullOrEmpty(entryNotes.Reason))
        {
            panel.Children.Add(new TextBlock
            {
                Text = entryNotes.Reason,
                TextWrapping = TextWrapping.Wrap,
                FontWeight = FontWeights.SemiBold
            });
        }
        if (!string.IsNullOrEmpty(entryNotes.Warning))
        {
            panel.Children.Add(new InfoBar
            {
                IsOpen = true,
                IsClosable = false,
                Severity = InfoBarSeverity.Warning,
                Message = entryNotes.Warning
            });
        }
        if (!string.IsNullOrEmpty(entryNotes.Explanation))
        {
            panel.Children.Add(new TextBlock { Text = entryNotes.Explanation, TextWrapping = TextWrapping.Wrap });
            // The check box is created only together with the explanation, so HideExplanation can
            // be true only when an explanation was on screen.
            _dontShowAgain = DialogAccessibilityHelper.AnnouncedCheckBox(
                localization.GetString("Dialog_Mode_DontShowAgain"), false, localization);
            panel.Children.Add(_dontShowAgain);
        }
        return panel.Children.Count > 0 ? panel : null;
    }
}
