/*
 * Holds one check-list box's key and its checked state; the generated IsChecked property raises
 * change notifications.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Jaltanix.UI.Features.Common.ViewModels;

/// <summary>One box of a check-list setting.</summary>
public sealed partial class CheckListItemViewModel(string key, bool isChecked = false) : ObservableObject
{
    public string Key { get; } = key;

    [ObservableProperty]
    private bool _isChecked = isChecked;
}
