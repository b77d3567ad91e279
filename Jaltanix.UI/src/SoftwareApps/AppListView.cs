using CommunityToolkit.WinUI.Collections;
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Controls;
using Jaltanix.UI.Features.Common.Helpers;
using Jaltanix.UI.Features.Common.Resources;
using Jaltanix.UI.Features.SoftwareApps.Models;
using Jaltanix.UI.Features.SoftwareApps.ViewModels;

namespace Jaltanix.UI.Features.SoftwareApps;

/// <summary>
/// One app list: its actions and sort order, the select-all bar, and the categories as boxed
/// sections of cards, as many cards to a line as the width holds, or as a table. In review mode the
/// config's apps for this list show in a setting card's review banner.
/// </summary>
internal sealed partial class AppListView : UserControl
{
    /// <summary>
    /// Sets how many cards fit on a line and each card's width. For example, a width of 900 gives
    /// 900 / 280 = 3 cards per line.
    /// </summary>
    private const double CardWidth = 280;

    private static readonly AppSectionChrome Chrome = new(
        new CornerRadius(8), new Thickness(1), new Thickness(0, 0, 0, 1), new Thickness(16, 12, 16, 12), 4, 16);

    private readonly AppListViewModel _viewModel;
    private readonly ILocalizationService _localization;
    /// <summary>
    /// Apps are picked with each card's check box, which is bound two-way to IsSelected. The list's
    /// own selection plays no part.
    /// </summary>
    private readonly ListView _list = new() { SelectionMode = ListViewSelectionMode.None };
    private readonly DataGrid _table = new() { Visibility = Visibility.Collapsed };
    /// <summary>
    /// The previous lines are handed back to Split on every relayout.
    /// </summary>
    private List<AppSectionLine> _lines = [];
    /// <summary>
    /// Reset when the table unloads, so the scroll position is kept again on its next load.
    /// </summary>
    private bool _tableKept;
    /// <summary>
    /// Stays at 1 until the first size change gives a real width.
    /// </summary>
    private int _columns = 1;

    public AppListView(AppListViewModel viewModel, ILocalizationService localization)
    {
        _viewModel = viewModel;
        _localization = localization;

        var sort = new ComboBox
        {
            ItemsSource = new[] { "SoftwareApps_Sort_NameAZInstalledFirst", "SoftwareApps_Sort_NameAZ", "SoftwareApps_Sort_NameZA" }.Select(key => localization.GetString(key)).ToList(),
            SelectedIndex = (int)viewModel.SortMode,
        };
        sort.SelectionChanged += (_, _) => viewModel.SortMode = (AppSortMode)sort.SelectedIndex;
        var actions = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        actions.Children.Add(Action("SoftwareApps_Button_InstallSelected", viewModel.InstallSelectedCommand));
        actions.Children.Add(Action("SoftwareApps_Button_UninstallSelected", viewModel.RemoveSelectedCommand));
        actions.Children.Add(Action("SoftwareApps_Button_UpdateSelected", viewModel.UpdateSelectedCommand));
        actions.Children.Add(sort);
        var asTable = new ToggleButton { Content = localization.GetString("Apps_TableView") };
        // Only one of the table and the list shows at a time. The scroll position is kept only
        // once the table is the one showing.
        asTable.Click += (_, _) =>
        {
            _table.Visibility = asTable.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
            _list.Visibility = asTable.IsChecked == true ? Visibility.Collapsed : Visibility.Visible;
            KeepTablePosition();
        };
        actions.Children.Add(asTable);

        // The table shows the same rows, sorted by the view in the list's sort mode.
        var rows = new AdvancedCollectionView(viewModel.Items);
        // Applied once here and again on every SortMode change, so the table sorts the same way as
        // the list.
        AppSortHelper.ApplySortDescriptions(rows, viewModel.SortMode);
        _table.ItemsSource = rows;
        // Two-way, so ticking a row selects the same item a card would.
        _table.Columns.Add(new DataGridCheckBoxColumn { Binding = new Binding { Path = new PropertyPath("IsSelected"), Mode = BindingMode.TwoWay } });
        _table.Columns.Add(Column("SoftwareApps_Column_Name", "Name"));
        _table.Columns.Add(Column("SoftwareApps_Column_Status", "IsInstalled",
            CodeBindings.Converter(installed => localization.GetString(installed is true ? "Status_Installed" : "Status_NotInstalled"))));
        _table.Columns.Add(Column("SoftwareApps_Column_Version", "Installed.Version"));
        _table.Columns.Add(Column("SoftwareApps_Column_Update", "AvailableVersion"));
        _table.Loaded += (_, _) => KeepTablePosition();
        _table.Unloaded += (_, _) => _tableKept = false;

        _list.ItemTemplate = CodeTemplateHost.Create("AppListView.Line", CreateLine);
        var layout = new Grid { RowSpacing = 12 };
        // Row 0 holds the actions and the review banner, row 1 the select-all bar, and row 2 the
        // list or table, which takes the remaining height.
        foreach (var height in new[] { GridLength.Auto, GridLength.Auto, new GridLength(1, GridUnitType.Star) })
            layout.RowDefinitions.Add(new RowDefinition { Height = height });
        var selectAll = new SelectAllBar { Source = viewModel };
        var review = new ContentControl { Content = viewModel.ReviewBanner, ContentTemplate = (DataTemplate)new SettingTemplates()["SettingBannersTemplate"] };
        Grid.SetRow(selectAll, 1);
        Grid.SetRow(_list, 2);
        // The list and the table share row 2; the toggle collapses one of them.
        Grid.SetRow(_table, 2);
        layout.Children.Add(new StackPanel { Spacing = 12, Children = { actions, review } });
        layout.Children.Add(selectAll);
        layout.Children.Add(_list);
        layout.Children.Add(_table);
        Content = layout;

        viewModel.PropertyChanged += (_, e) =>
        {
            // Only the card list is rebuilt here. The table follows Items through the collection
            // view.
            if (e.PropertyName == nameof(AppListViewModel.Categories))
                Relayout();
            else if (e.PropertyName == nameof(AppListViewModel.SortMode))
                AppSortHelper.ApplySortDescriptions(rows, viewModel.SortMode);
        };
        SizeChanged += (_, e) =>
        {
            // A width under 280 would give 0 cards per line, so at least 1 is kept.
            var columns = Math.Max(1, (int)(e.NewSize.Width / CardWidth));
            // The list is rebuilt only when the card count per line changes, not on every pixel of
            // resizing.
            if (columns != _columns)
            {
                _columns = columns;
                Relayout();
            }
        };
        // The list is read when first shown (the update check may have read it before), so the
        // hidden one does not scan at the same time.
        Loaded += (_, _) => LoadWhenShown();
        // Switching lists changes Visibility, which is when the newly shown list loads and its
        // table starts keeping its position.
        RegisterPropertyChangedCallback(VisibilityProperty, (_, _) =>
        {
            LoadWhenShown();
            KeepTablePosition();
        });
    }

    /// <summary>
    /// Starts keeping the table's scroll position once per load, when it is on screen: a restore
    /// needs its rows laid out, and the grid drops its handlers when it unloads.
    /// </summary>
    private async void KeepTablePosition()
    {
        // Proceeds only once per load, with the table loaded and both the table and this view
        // visible.
        if (_tableKept || !_table.IsLoaded || _table.Visibility != Visibility.Visible || Visibility != Visibility.Visible)
            return;
        // Set before the await, so a second call made meanwhile returns early.
        _tableKept = true;
        // The key includes the view model's type, so each list keeps its own position.
        await ScrollMemory.KeepAsync("Apps." + _viewModel.GetType().Name, _table);
    }

    private DataGridTextColumn Column(string header, string path, IValueConverter? converter = null) =>
        new() { Header = _localization.GetString(header), Binding = new Binding { Path = new PropertyPath(path), Converter = converter } };

    private async void LoadWhenShown()
    {
        if (!IsLoaded || Visibility != Visibility.Visible)
            return;
        // Items are read only once. The lines are still rebuilt on every showing, to match the
        // current width.
        if (!_viewModel.IsInitialized)
            await _viewModel.LoadItemsAsync();
        Relayout();
    }

    private void Relayout() => _list.ItemsSource = _lines = AppSectionLine.Split(_viewModel.Categories, _columns, Chrome, _lines);

    private Button Action(string key, System.Windows.Input.ICommand command) =>
        new() { Content = _localization.GetString(key), Command = command };

    /// <summary>A line of a section: the section's name over its first line, then the line's cards.</summary>
    private UIElement CreateLine()
    {
        var bindings = new CodeBindings();
        var header = new Border { BorderBrush = (Microsoft.UI.Xaml.Media.Brush)Application.Current.Resources["CardStrokeColorDefaultBrush"], Padding = new Thickness(0, 0, 0, 8), Margin = new Thickness(0, 0, 0, 8) };
        header.Child = bindings.Text("Section.DisplayName");
        ((TextBlock)header.Child).Style = CodeBuiltStyle.Named("BodyStrongTextBlockStyle");
        // Only a section's first line shows the section name.
        bindings.Load(header, "IsFirst");
        bindings.Set(header, Border.BorderThicknessProperty, "Divider");

        var cards = new ItemsControl
        {
            ItemTemplate = CodeTemplateHost.Create("AppListView.Card", CreateCard),
            ItemsPanel = (ItemsPanelTemplate)XamlReader.Load(
                "<ItemsPanelTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\">" +
                "<StackPanel Orientation=\"Horizontal\" /></ItemsPanelTemplate>"),
        };
        bindings.Set(cards, ItemsControl.ItemsSourceProperty, "Apps");

        var body = new StackPanel();
        body.Children.Add(header);
        body.Children.Add(cards);
        var box = new Border { Style = CodeBuiltStyle.Named("CodeBuilt.CardSurface"), Child = body };
        bindings.Set(box, Border.CornerRadiusProperty, "Corners");
        bindings.Set(box, Border.BorderThicknessProperty, "Edges");
        bindings.Set(box, Border.PaddingProperty, "BodyPadding");
        bindings.Set(box, FrameworkElement.MarginProperty, "Gap");
        return box;
    }

    /// <summary>An app: its box and name, and whether it is installed or has an update.</summary>
    private UIElement CreateCard()
    {
        var bindings = new CodeBindings();
        var installed = new TextBlock { Text = _localization.GetString("Status_Installed"), Style = CodeBuiltStyle.Named("CodeBuilt.CaptionSecondaryText") };
        bindings.Load(installed, "IsInstalled");
        var update = new TextBlock { Style = CodeBuiltStyle.Named("CodeBuilt.CaptionSecondaryText") };
        bindings.Set(update, TextBlock.TextProperty, "AvailableVersion",
            CodeBindings.Converter(version => _localization.GetString("Apps_UpdateTo", version ?? string.Empty)));
        bindings.Load(update, "HasUpdate");

        var text = new StackPanel();
        text.Children.Add(bindings.Text("Name"));
        text.Children.Add(installed);
        text.Children.Add(update);
        // 40 less than the card width (240), so a card stays inside its column.
        var box = new CheckBox { Content = text, Width = CardWidth - 40, VerticalAlignment = VerticalAlignment.Top };
        bindings.Set(box, ToggleButton.IsCheckedProperty, "IsSelected", mode: BindingMode.TwoWay);
        bindings.Set(box, ToolTipService.ToolTipProperty, "Description");
        return box;
    }
}
