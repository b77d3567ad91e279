using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>
/// A combo box whose closed box can show its selection with a template of its own (a plain label),
/// while the open list keeps the richer item template.
/// </summary>
public sealed partial class ComboBoxEx : ComboBox
{
    public static readonly DependencyProperty SelectionBoxItemTemplateProperty = DependencyProperty.Register(
        nameof(SelectionBoxItemTemplate), typeof(DataTemplate), typeof(ComboBoxEx),
        new PropertyMetadata(null, (d, _) => ((ComboBoxEx)d).ApplySelectionBoxTemplate()));

    public new DataTemplate? SelectionBoxItemTemplate
    {
        get => (DataTemplate?)GetValue(SelectionBoxItemTemplateProperty);
        set => SetValue(SelectionBoxItemTemplateProperty, value);
    }

    protected override void OnApplyTemplate()
    {
        base.OnApplyTemplate();
        ApplySelectionBoxTemplate();
    }

    // "ContentPresenter" is the part of the ComboBox template that shows the selected item.
    private void ApplySelectionBoxTemplate()
    {
        if (SelectionBoxItemTemplate is { } template && GetTemplateChild("ContentPresenter") is ContentPresenter box)
            box.ContentTemplate = template;
    }
}
