/*
 * Chooses the DataTemplate for each background row by the row's runtime type, from six template
 * properties meant to be set in markup; the container-aware overload ignores the container and
 * defers to the item-only one, so both resolve alike.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Jaltanix.UI.Features.Settings.ViewModels;

namespace Jaltanix.UI.Features.Settings;

/// <summary>
/// Maps a flattened background row to its DataTemplate in the wizard list's resources.
/// </summary>
public class BackgroundRowTemplateSelector : DataTemplateSelector
{
    public DataTemplate? ModeTemplate { get; set; }
    public DataTemplate? EmptyListTemplate { get; set; }
    public DataTemplate? FolderSafeTemplate { get; set; }
    public DataTemplate? FolderUnsafeTemplate { get; set; }
    public DataTemplate? CategoryTemplate { get; set; }
    public DataTemplate? TaskTemplate { get; set; }

    /// <summary>
    /// Two failures are kept apart: an unmatched row type throws inside the switch, while a matched
    /// type whose template property was never set yields null and throws at the ??, e.g. a TaskRow
    /// with TaskTemplate unset.
    /// </summary>
    protected override DataTemplate SelectTemplateCore(object item) => item switch
    {
        ModeRow => ModeTemplate,
        EmptyListRow => EmptyListTemplate,
        FolderSafeRow => FolderSafeTemplate,
        FolderUnsafeRow => FolderUnsafeTemplate,
        CategoryRow => CategoryTemplate,
        TaskRow => TaskTemplate,
        _ => throw new System.InvalidOperationException($"No template for the row type {item.GetType().Name}.")
    } ?? throw new System.InvalidOperationException($"No template is wired for {item.GetType().Name}.");

    protected override DataTemplate SelectTemplateCore(object item, DependencyObject container) =>
        SelectTemplateCore(item);
}
