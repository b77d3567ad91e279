using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Jaltanix.UI.Features.Common.Controls;
using Jaltanix.UI.Features.Common.Models;
using Jaltanix.UI.Features.Common.Services;
using Jaltanix.UI.Features.Optimize.ViewModels;

namespace Jaltanix.UI.Features.Optimize;

/// <summary>
/// The body of a catalog page: a bar of its sections over the settings list of the one picked.
/// Each section keeps a list of its own, which comes back scrolled where it was left (ScrollMemory).
/// </summary>
public sealed partial class CatalogSettingsView : UserControl
{
    private readonly CatalogPageViewModel _viewModel;
    private readonly Dictionary<SectionInfo, SettingsListView> _lists = [];
    private readonly ContentControl _shown = new() { HorizontalContentAlignment = HorizontalAlignment.Stretch, VerticalContentAlignment = VerticalAlignment.Stretch };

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
            // --diag writes a snapshot on each change of section (nothing otherwise).
            App.Services.GetRequiredService<MemoryDiagnostics>().LogSection(viewModel.SelectedSection.Key);
        };

        Grid.SetRow(_shown, 1);
        var layout = new Grid { Children = { bar, _shown } };
        layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        layout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        Content = layout;
        ShowSection();
    }

    /// <summary>Completes once the list has shown its settings.</summary>
    public Task WhenShownAsync() => ((SettingsListView)_shown.Content).WhenShownAsync();

    private void ShowSection()
    {
        var section = _viewModel.SelectedSection;
        if (!_lists.TryGetValue(section, out var list))
        {
            // Section keys are the feature ids, unique across the pages.
            list = _lists[section] = new SettingsListView
            {
                ScrollMemoryKey = section.Key,
                GroupedSettingsSource = new CollectionViewSource { Source = _viewModel.Shown.GroupedSettings, IsSourceGrouped = true }.View,
            };
            list.SetBinding(SettingsListView.IsLoadingProperty,
                new Binding { Source = _viewModel, Path = new PropertyPath(nameof(CatalogPageViewModel.IsLoading)), Mode = BindingMode.OneWay });
        }
        _shown.Content = list;
    }
}
