using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Jaltanix.UI.Features.Common.Controls;
using Jaltanix.UI.Features.Common.Models;
using Jaltanix.UI.Features.Optimize.ViewModels;

namespace Jaltanix.UI.Features.Optimize;

/// <summary>The body of a catalog page: a bar of its sections over the settings list of the one picked.</summary>
public sealed partial class CatalogSettingsView : UserControl
{
    private readonly CatalogPageViewModel _viewModel;
    private readonly SettingsListView _list = new();
    private CollectionViewSource? _groupedSource;

    public CatalogSettingsView(CatalogPageViewModel viewModel)
    {
        _viewModel = viewModel;
        var bar = new SelectorBar();
        foreach (var section in viewModel.Sections)
            bar.Items.Add(new SelectorBarItem { Text = viewModel.SectionName(section), Tag = section });
        bar.SelectedItem = bar.Items.First(item => Equals(item.Tag, viewModel.SelectedSection));
        bar.SelectionChanged += (_, _) =>
        {
            viewModel.SelectedSection = (SectionInfo)bar.SelectedItem.Tag;
            ShowSection();
        };

        _list.SetBinding(SettingsListView.IsLoadingProperty,
            new Binding { Source = viewModel, Path = new PropertyPath(nameof(CatalogPageViewModel.IsLoading)), Mode = BindingMode.OneWay });
        Grid.SetRow(_list, 1);
        var layout = new Grid { Children = { bar, _list } };
        layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        layout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        Content = layout;
        ShowSection();
    }

    /// <summary>Completes once the list has shown its settings.</summary>
    public Task WhenShownAsync() => _list.WhenShownAsync();

    private void ShowSection()
    {
        _groupedSource = new CollectionViewSource { Source = _viewModel.Shown.GroupedSettings, IsSourceGrouped = true };
        _list.GroupedSettingsSource = _groupedSource.View;
    }
}
