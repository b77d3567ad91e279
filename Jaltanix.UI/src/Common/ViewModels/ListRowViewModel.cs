namespace Jaltanix.UI.Features.Common.ViewModels;

/// <summary>One row of a list setting: its fields, in order, and the button that takes it out of the list.</summary>
public sealed class ListRowViewModel(IReadOnlyList<ListFieldViewModel> fields, string removeLabel = "", Action<ListRowViewModel>? remove = null)
{
    public IReadOnlyList<ListFieldViewModel> Fields { get; } = fields;

    public string RemoveLabel { get; } = removeLabel;

    public void Remove() => remove?.Invoke(this);
}
