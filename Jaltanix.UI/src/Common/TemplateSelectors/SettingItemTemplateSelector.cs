using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Jaltanix.UI.Features.Optimize.ViewModels;

namespace Jaltanix.UI.Features.Common.TemplateSelectors;

/// <summary>Picks a setting's card: the list card for a setting whose value is rows, the item card for any other.</summary>
public sealed partial class SettingItemTemplateSelector : DataTemplateSelector
{
    public DataTemplate? ItemTemplate { get; set; }

    public DataTemplate? ListTemplate { get; set; }

    protected override DataTemplate SelectTemplateCore(object item) =>
        (item is SettingItemViewModel { CreateRow: not null } ? ListTemplate : ItemTemplate)!;

    protected override DataTemplate SelectTemplateCore(object item, DependencyObject container) => SelectTemplateCore(item);
}
