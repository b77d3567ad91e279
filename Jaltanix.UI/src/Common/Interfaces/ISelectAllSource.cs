using System.Windows.Input;

namespace Jaltanix.UI.Features.Common.Interfaces;

/// <summary>A list the select-all bar selects in: all rows, the installed ones, the others, or those with updates.</summary>
public interface ISelectAllSource
{
    string SelectAllLabel { get; }
    string SelectAllInstalledLabel { get; }
    string SelectAllNotInstalledLabel { get; }
    string SelectAllWithUpdatesLabel { get; }

    bool IsAllSelected { get; }
    bool IsAllSelectedInstalled { get; }
    bool IsAllSelectedNotInstalled { get; }
    bool IsAllSelectedWithUpdates { get; }

    /// <summary>Whether any row has an update, which is when the updates box can be used.</summary>
    bool HasUpdates { get; }

    ICommand ToggleSelectAllCommand { get; }
    ICommand ToggleSelectAllInstalledCommand { get; }
    ICommand ToggleSelectAllNotInstalledCommand { get; }
    ICommand ToggleSelectAllWithUpdatesCommand { get; }
}
