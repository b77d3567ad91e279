/*
 * Shows a setting's options as radio tiles, up to four per row, and applies the tile the user
 * picks as a single-mode choice. Refreshes from the setting change the tiles while a flag is set,
 * so those changes are not sent back as picks.
 */
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.UI.Features.Optimize.ViewModels;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>A setting's options as a row of tiles; picking one applies it.</summary>
public sealed partial class SettingTileSelection : SettingBoundControl
{
    private readonly RadioButtons _tiles = new() { MaxColumns = 4 };
    private bool _refreshing;

    public SettingTileSelection()
    {
        Content = _tiles;
        _tiles.SelectionChanged += (_, _) =>
        {
            if (!_refreshing && _tiles.SelectedItem is ComboBoxDisplayOption option)
                Setting?.SelectOption(SettingInputMode.Single, option);
        };
    }

    protected override void OnSettingChanged(SettingItemViewModel? setting)
    {
        _refreshing = true;
        try
        {
            // Only a different list is assigned, so the same options are not rebuilt on each
            // refresh.
            if (!ReferenceEquals(_tiles.ItemsSource, setting?.ComboBoxOptions))
                _tiles.ItemsSource = setting?.ComboBoxOptions;
            // With no setting the index is -1, so no tile is selected.
            _tiles.SelectedIndex = setting?.ComboIndexForMode(SettingInputMode.Single) ?? -1;
            AutomationProperties.SetName(_tiles, setting?.Name ?? string.Empty);
        }
        finally
        {
            _refreshing = false;
        }
    }
}
