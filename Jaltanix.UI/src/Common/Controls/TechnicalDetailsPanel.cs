/*
 * Draws a bar with a header and a chevron that runs ToggleCommand. Below the bar, while the panel
 * is expanded and a matrix is set, it shows the option matrix as a table. Every dependency
 * property funnels into one Refresh, which resets the bar and rebuilds the table from nothing, so
 * properties can be set in any order. The table's first row holds the column names. Each later row
 * holds a label, its values and, when the row names a registry key, a link that passes the key to
 * RegeditCommand.
 */
using System.Windows.Input;
using FluentIcons.WinUI;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.TechnicalDetails;
using Jaltanix.UI.Features.Common.Helpers;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>
/// The bar under a setting's card that opens its technical details: the option matrix, with a
/// button per registry row that opens the key in Registry Editor.
/// </summary>
public sealed partial class TechnicalDetailsPanel : UserControl
{
    public static readonly DependencyProperty MatrixProperty = Register(nameof(Matrix), typeof(OptionMatrix));
    public static readonly DependencyProperty IsExpandedProperty = Register(nameof(IsExpanded), typeof(bool), false);
    public static readonly DependencyProperty HeaderLabelProperty = Register(nameof(HeaderLabel), typeof(string));
    public static readonly DependencyProperty BarCornerRadiusProperty = Register(nameof(BarCornerRadius), typeof(CornerRadius), new CornerRadius(0));
    public static readonly DependencyProperty ToggleCommandProperty = Register(nameof(ToggleCommand), typeof(ICommand));
    public static readonly DependencyProperty RegeditCommandProperty = Register(nameof(RegeditCommand), typeof(ICommand));

    private readonly Button _bar = new() { HorizontalAlignment = HorizontalAlignment.Stretch, HorizontalContentAlignment = HorizontalAlignment.Stretch };
    private readonly TextBlock _header = new();
    private readonly FluentIcon _chevron = new() { FontSize = 12 };
    private readonly Grid _table = new() { ColumnSpacing = 16, RowSpacing = 4, Padding = new Thickness(16, 8, 16, 12) };
    /// <summary>
    /// Looked up once per panel as the field initializes, so the app's services must be built
    /// before any panel is created.
    /// </summary>
    private readonly string _openRegeditText = App.Services.GetRequiredService<ILocalizationService>().GetString("TechnicalDetails_OpenRegedit");

    public TechnicalDetailsPanel()
    {
        var barContent = new Grid();
        barContent.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        barContent.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        Grid.SetColumn(_chevron, 1);
        barContent.Children.Add(_header);
        barContent.Children.Add(_chevron);
        _bar.Content = barContent;

        var panel = new StackPanel();
        panel.Children.Add(_bar);
        panel.Children.Add(_table);
        Content = panel;
        // Property callbacks do not fire for default values, so this first call is what sets the
        // bar and hides the table of a fresh panel.
        Refresh();
    }

    public OptionMatrix? Matrix { get => (OptionMatrix?)GetValue(MatrixProperty); set => SetValue(MatrixProperty, value); }

    public bool IsExpanded { get => (bool)GetValue(IsExpandedProperty); set => SetValue(IsExpandedProperty, value); }

    public string? HeaderLabel { get => (string?)GetValue(HeaderLabelProperty); set => SetValue(HeaderLabelProperty, value); }

    public CornerRadius BarCornerRadius { get => (CornerRadius)GetValue(BarCornerRadiusProperty); set => SetValue(BarCornerRadiusProperty, value); }

    public ICommand? ToggleCommand { get => (ICommand?)GetValue(ToggleCommandProperty); set => SetValue(ToggleCommandProperty, value); }

    public ICommand? RegeditCommand { get => (ICommand?)GetValue(RegeditCommandProperty); set => SetValue(RegeditCommandProperty, value); }

    /// <summary>
    /// The change callback ignores the old and new values and rebuilds the whole panel through
    /// Refresh.
    /// </summary>
    private static DependencyProperty Register(string name, Type type, object? defaultValue = null) =>
        DependencyProperty.Register(name, type, typeof(TechnicalDetailsPanel),
            new PropertyMetadata(defaultValue, (d, _) => ((TechnicalDetailsPanel)d).Refresh()));

    private void Refresh()
    {
        _header.Text = HeaderLabel ?? string.Empty;
        _bar.Command = ToggleCommand;
        _bar.CornerRadius = BarCornerRadius;
        _chevron.Icon = ExpandChevron.For(IsExpanded);

        // Cleared before the visibility check, so a collapse also drops the old rows rather than
        // keeping them hidden.
        _table.Children.Clear();
        _table.RowDefinitions.Clear();
        _table.ColumnDefinitions.Clear();
        _table.Visibility = IsExpanded && Matrix is not null ? Visibility.Visible : Visibility.Collapsed;
        if (_table.Visibility == Visibility.Collapsed)
            return;

        // Non-null here, because a null Matrix collapsed the table above. With 3 options the loop
        // defines five auto-width columns: the label at 0, the options at 1 to 3 and the link at
        // 4.
        var matrix = Matrix!;
        // Columns: the row label, one per option, then the Registry Editor button.
        for (var column = 0; column < matrix.Columns.Count + 2; column++)
            _table.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        // Row 0 is the header: an empty label cell, then the column names, and no link.
        AddRow(0, null, matrix.Columns, null);
        for (var row = 0; row < matrix.Rows.Count; row++)
            AddRow(row + 1, matrix.Rows[row].Label, matrix.Rows[row].Values, matrix.Rows[row].RegistryKey);
    }

    /// <summary>
    /// Adds one auto-height grid row and places the label and each value as text cells from left to
    /// right, followed by the link when there is a key.
    /// </summary>
    private void AddRow(int row, string? label, IReadOnlyList<string> values, string? registryKey)
    {
        _table.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        // A null label still takes a cell, so values always start at column 1.
        var cells = new List<string>([label ?? string.Empty, .. values]);
        for (var column = 0; column < cells.Count; column++)
        {
            var cell = new TextBlock { Text = cells[column], IsTextSelectionEnabled = true, TextWrapping = TextWrapping.Wrap };
            // Only the header row gets the small secondary caption style.
            if (row == 0)
                cell.Style = CodeBuiltStyle.Named("CodeBuilt.CaptionSecondaryText");
            Place(cell, row, column);
        }

        if (registryKey is not null)
        {
            // The key is both the parameter RegeditCommand receives and the tooltip.
            var open = new HyperlinkButton { Content = _openRegeditText, Command = RegeditCommand, CommandParameter = registryKey };
            ToolTipService.SetToolTip(open, registryKey);
            // cells.Count is one past the last value: with 3 values, cells holds 4 entries and the
            // link goes to column 4.
            Place(open, row, cells.Count);
        }
    }

    private void Place(FrameworkElement element, int row, int column)
    {
        Grid.SetRow(element, row);
        Grid.SetColumn(element, column);
        _table.Children.Add(element);
    }
}
