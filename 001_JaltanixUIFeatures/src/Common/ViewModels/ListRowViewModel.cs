namespace Jaltanix.UI.Features.Common.ViewModels;

/// <summary>One row of a list setting: its fields, in order.</summary>
public sealed class ListRowViewModel(IReadOnlyList<ListFieldViewModel> fields)
{
    public IReadOnlyList<ListFieldViewModel> Fields { get; } = fields;
}
