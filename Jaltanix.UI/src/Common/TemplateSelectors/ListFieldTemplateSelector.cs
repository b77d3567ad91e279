using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Jaltanix.UI.Features.Common.ViewModels;

namespace Jaltanix.UI.Features.Common.TemplateSelectors;

/// <summary>Picks a list row's field input: hidden text for a password, a drop-down for a field with choices, a text box for any other.</summary>
public sealed partial class ListFieldTemplateSelector : DataTemplateSelector
{
    public DataTemplate? TextTemplate { get; set; }

    public DataTemplate? PasswordTemplate { get; set; }

    public DataTemplate? ChoiceTemplate { get; set; }

    protected override DataTemplate SelectTemplateCore(object item) => (item switch
    {
        ListFieldViewModel { IsPassword: true } => PasswordTemplate,
        ListFieldViewModel { Choices: not null } => ChoiceTemplate,
        _ => TextTemplate,
    })!;

    protected override DataTemplate SelectTemplateCore(object item, DependencyObject container) => SelectTemplateCore(item);
}
