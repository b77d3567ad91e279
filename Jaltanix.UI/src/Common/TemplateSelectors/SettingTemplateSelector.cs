/*
 * Chooses the input control shown on a setting's card. The item's SettingId is looked up in
 * SettingCatalog, SettingChoices turns that catalog entry into a template key, and the key indexes
 * a SettingInputTemplates instance. If any of those steps fails, the card gets an empty template.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.UI.Features.Common.Resources;
using Jaltanix.UI.Features.Optimize.ViewModels;

namespace Jaltanix.UI.Features.Common.TemplateSelectors;

/// <summary>Picks the input of a setting's card from SettingInputTemplates by its catalog entry; an empty one when it offers none.</summary>
public sealed partial class SettingTemplateSelector : DataTemplateSelector
{
    private readonly SettingInputTemplates _inputs = new();

    /// <summary>
    /// Built once per selector from inline XAML as a template holding only an empty Grid, so a card
    /// without an input still gets a template rather than null.
    /// </summary>
    private readonly DataTemplate _none = (DataTemplate)XamlReader.Load(
        "<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"><Grid /></DataTemplate>");

    /// <summary>
    /// Three tests chain with &amp;&amp;: an item that is not a SettingItemViewModel, an id the
    /// catalog does not find, or a null key each fall through to _none.
    /// </summary>
    protected override DataTemplate SelectTemplateCore(object item) =>
        item is SettingItemViewModel { SettingId: var id } && SettingCatalog.Find(id) is { } setting
            && SettingChoices.InputTemplateKey(setting) is { } key
            ? (DataTemplate)_inputs[key]
            : _none;

    protected override DataTemplate SelectTemplateCore(object item, DependencyObject container) => SelectTemplateCore(item);
}
