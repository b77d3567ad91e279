/*
 * Turns a SummaryRequest into a ContentDialog whose parts each appear only when the request
 * supplies them: message, verdict banner, sections, table, checkbox and copy button. Build
 * assembles the top-level panel and then calls the static helpers, which each return a finished
 * element: BuildSection and BuildTableGroup produce row stacks, BuildRow and TableRow produce
 * single rows, and GlyphFor and ToneStyle map tones to icons and styles. The instance keeps the
 * checkbox it created, so CheckboxChecked should be read after the dialog built by Build has
 * closed.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using FluentIcons.Common;
using FluentIcons.WinUI;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.UI.Features.Common.Helpers;
using Jaltanix.UI.Features.Common.Utilities;

namespace Jaltanix.UI.Features.Common.Dialogs;

/// <summary>
/// Builds the summary result dialog: an optional verdict banner, sections of
/// tone-coded rows, an optional table, an optional checkbox and an optional
/// copy-to-clipboard button.
/// </summary>
internal class SummaryDialogBuilder(ILocalizationService localization)
{
    /// <summary>
    /// Set only by Build, and only when the request has checkbox text; CheckboxChecked reads its
    /// live state through this reference.
    /// </summary>
    private CheckBox? _checkBox;

    /// <summary>State of the request's checkbox; false when no checkbox was provided.</summary>
    public bool CheckboxChecked => _checkBox?.IsChecked ?? false;

    public ContentDialog Build(XamlRoot xamlRoot, SummaryRequest request)
    {
        // Width is the host width less 96, kept between 320 and 680: a 1000-wide root gives 680,
        // 500 gives 404, and 300 gives 320.
        var content = new StackPanel { Spacing = 12, Width = Math.Clamp(xamlRoot.Size.Width - 96, 320, 680) };
        ScrollViewer? scroll = null;

        if (!string.IsNullOrEmpty(request.Message))
        {
            content.Children.Add(new TextBlock { Text = request.Message, TextWrapping = TextWrapping.Wrap });
        }

        if (request.Verdict is { } verdict)
        {
            content.Children.Add(new InfoBar
            {
                IsOpen = true,
                IsClosable = false,
                Severity = verdict.Tone switch
                {
                    SummaryTone.Success => InfoBarSeverity.Success,
                    SummaryTone.Caution => InfoBarSeverity.Warning,
                    SummaryTone.Critical => InfoBarSeverity.Error,
                    _ => InfoBarSeverity.Informational,
                },
                Title = verdict.Title,
                Message = verdict.Message ?? string.Empty,
            });
        }

        // Sections and table rows share one scrolling list, so the scroll viewer is created only
        // when there is at least one of them; otherwise scroll stays null for the Wrap call.
        if (request.Sections.Count > 0 || request.Table is not null)
        {
            var list = new StackPanel { Spacing = 16 };
            foreach (var section in request.Sections)
            {
                list.Children.Add(BuildSection(section));
            }

            // The column header goes into the outer panel, not into the list, and is added before
            // the scroll viewer, so it sits above the list and does not scroll away with the rows.
            if (request.Table is { } table)
            {
                var header = TableRow(table.Columns, header: true);
                // The left and right margins push the header inward, and the larger right margin
                // also clears the scroll viewer's 16-unit right padding; the negative bottom
                // margin offsets the panel's 12-unit spacing so the header sits closer to the
                // list.
                header.Margin = new Thickness(13, 0, 29, -8);
                content.Children.Add(header);
                foreach (var group in table.Groups)
                {
                    list.Children.Add(BuildTableGroup(group));
                }
            }

            // The 16-unit right padding keeps the vertical scroll bar from covering row content.
            scroll = new ScrollViewer
            {
                Content = list,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                Padding = new Thickness(0, 0, 16, 0),
            };
            content.Children.Add(scroll);
        }

        if (!string.IsNullOrEmpty(request.CheckboxText))
        {
            _checkBox = new CheckBox { Content = request.CheckboxText };
            content.Children.Add(_checkBox);
        }

        // Whether there is a confirm text decides three things below: whether a primary button
        // exists, which fallback label the close button gets, and which button is the default.
        var hasConfirm = !string.IsNullOrEmpty(request.ConfirmButtonText);
        var dialog = new ContentDialog
        {
            Title = request.Title,
            Content = DialogListLayout.Wrap(xamlRoot, content, scroll, DialogListLayout.SummaryListLimit),
            PrimaryButtonText = hasConfirm ? request.ConfirmButtonText : string.Empty,
            CloseButtonText = !string.IsNullOrEmpty(request.CancelButtonText)
                ? request.CancelButtonText
                : localization.GetString(hasConfirm ? "Button_Cancel" : "Button_Close"),
            DefaultButton = hasConfirm ? ContentDialogButton.Primary : ContentDialogButton.Close,
        };
        // Set on the dialog's own resources, so only this dialog gets the wider limit, which
        // leaves room for the content width of up to 680.
        dialog.Resources["ContentDialogMaxWidth"] = 760d;

        if (request.CopyText is { } copyText)
        {
            dialog.SecondaryButtonText = localization.GetString("Button_CopyToClipboard");
            dialog.SecondaryButtonClick += (_, args) =>
            {
                // Cancelling the click keeps the dialog open after copying, so the user can still
                // confirm or close it.
                args.Cancel = true;
                var dataPackage = new Windows.ApplicationModel.DataTransfer.DataPackage();
                dataPackage.SetText(copyText);
                Windows.ApplicationModel.DataTransfer.Clipboard.SetContent(dataPackage);
            };
        }

        return dialog;
    }

    private static StackPanel BuildSection(SummarySection section)
    {
        var panel = new StackPanel { Spacing = 4 };
        if (!string.IsNullOrEmpty(section.Heading))
        {
            panel.Children.Add(new TextBlock
            {
                Text = section.Heading,
                Style = CodeBuiltStyle.Named("BodyStrongTextBlockStyle"),
                TextWrapping = TextWrapping.Wrap,
                Margin = new Thickness(0, 0, 0, 4),
            });
        }

        foreach (var row in section.Rows)
        {
            panel.Children.Add(BuildRow(row));
        }

        return panel;
    }

    /// <summary>
    /// Unlike a section, a table group always shows its heading, even when the heading is empty.
    /// </summary>
    private static StackPanel BuildTableGroup(SummaryTableGroup group)
    {
        var panel = new StackPanel { Spacing = 4 };
        panel.Children.Add(new TextBlock
        {
            Text = group.Heading,
            Style = CodeBuiltStyle.Named("BodyStrongTextBlockStyle"),
            TextWrapping = TextWrapping.Wrap,
            Margin = new Thickness(0, 0, 0, 4),
        });

        foreach (var cells in group.Rows)
        {
            panel.Children.Add(new Border
            {
                Child = TableRow(cells),
                Padding = new Thickness(12, 8, 12, 8),
                CornerRadius = new CornerRadius(4),
                Style = CodeBuiltStyle.Named("CodeBuilt.CardSurface"),
            });
        }

        return panel;
    }

    /// <summary>
    /// Each cell gets its own column, and the first column is twice as wide as each of the others:
    /// with three cells the widths split 2:1:1, which keeps header and body rows aligned when they
    /// have the same number of cells.
    /// </summary>
    private static Grid TableRow(IReadOnlyList<string> cells, bool header = false)
    {
        var grid = new Grid { ColumnSpacing = 12 };
        for (var i = 0; i < cells.Count; i++)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(i == 0 ? 2 : 1, GridUnitType.Star),
            });

            var cell = new TextBlock { Text = cells[i] };
            if (header)
            {
                cell.Style = CodeBuiltStyle.Named("CodeBuilt.CaptionSecondaryText");
            }

            cell.TextWrapping = TextWrapping.Wrap;
            Grid.SetColumn(cell, i);
            grid.Children.Add(cell);
        }

        return grid;
    }

    /// <summary>
    /// Builds a card with an icon in an auto-width column and a text stack in the star column;
    /// detail and code lines are added only when they are non-empty, and the code line uses the
    /// terminal monospace font.
    /// </summary>
    private static Border BuildRow(SummaryRow row)
    {
        var icon = new FluentIcon
        {
            Icon = GlyphFor(row),
            IconVariant = IconVariant.Regular,
            FontSize = 20,
            VerticalAlignment = VerticalAlignment.Top,
            Margin = new Thickness(0, 1, 0, 0),
        };
        // Tones that have no style mapping return null here, and the icon then keeps its default
        // style.
        if (ToneStyle(row.Tone) is { } toneStyle)
        {
            icon.Style = CodeBuiltStyle.Named(toneStyle);
        }

        var text = new StackPanel { Spacing = 2 };
        text.Children.Add(new TextBlock { Text = row.Title, TextWrapping = TextWrapping.Wrap });
        if (!string.IsNullOrEmpty(row.Detail))
        {
            text.Children.Add(SecondaryText(row.Detail));
        }

        if (!string.IsNullOrEmpty(row.Code))
        {
            var code = SecondaryText(row.Code);
            code.FontFamily = TerminalLineRenderer.MonoFont;
            text.Children.Add(code);
        }

        var content = new Grid { ColumnSpacing = 12 };
        content.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        Grid.SetColumn(text, 1);
        content.Children.Add(icon);
        content.Children.Add(text);

        return new Border
        {
            Child = content,
            Padding = new Thickness(12, 10, 12, 10),
            CornerRadius = new CornerRadius(4),
            Style = CodeBuiltStyle.Named("CodeBuilt.CardSurface"),
        };
    }

    private static TextBlock SecondaryText(string text) => new()
    {
        Text = text,
        Style = CodeBuiltStyle.Named("CodeBuilt.CaptionSecondaryText"),
        TextWrapping = TextWrapping.Wrap,
        IsTextSelectionEnabled = true,
    };

    /// <summary>
    /// An explicit row icon takes priority, and only other icon values fall back to the tone: a row
    /// with no matching icon and Caution tone gets ShieldError.
    /// </summary>
    private static Icon GlyphFor(SummaryRow row) => row.Icon switch
    {
        SummaryIcon.Removed => Icon.Delete,
        SummaryIcon.Installed => Icon.ArrowDownload,
        SummaryIcon.AppSpecific => Icon.Info,
        SummaryIcon.TakingMore => Icon.Backpack,
        _ => row.Tone switch
        {
            SummaryTone.Success => Icon.Shield,
            SummaryTone.Caution => Icon.ShieldError,
            SummaryTone.Critical => Icon.LockClosed,
            _ => Icon.Chat,
        },
    };

    /// <summary>
    /// Only Success, Caution and Critical have icon styles; the verdict banner maps tones in a
    /// separate switch in Build.
    /// </summary>
    private static string? ToneStyle(SummaryTone tone) => tone switch
    {
        SummaryTone.Success => "CodeBuilt.SuccessIcon",
        SummaryTone.Caution => "CodeBuilt.CautionIcon",
        SummaryTone.Critical => "CodeBuilt.CriticalIcon",
        _ => null,
    };
}
