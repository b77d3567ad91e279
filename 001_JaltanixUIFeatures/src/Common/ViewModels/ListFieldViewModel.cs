using CommunityToolkit.Mvvm.ComponentModel;

namespace Jaltanix.UI.Features.Common.ViewModels;

/// <summary>One field of a list row (a user name, a password, a path). It remembers its applied text so an edit can be undone.</summary>
public sealed partial class ListFieldViewModel(string label, string text = "") : ObservableObject
{
    private string _appliedText = text;

    public string Label { get; } = label;

    [ObservableProperty]
    private string _text = text;

    [ObservableProperty]
    private bool _isEnabled = true;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasError))]
    private string? _error;

    public bool HasError => !string.IsNullOrEmpty(Error);

    /// <summary>Whether the text differs from what was last applied.</summary>
    public bool IsEdited => Text != _appliedText;

    internal void Accept() => _appliedText = Text;

    internal void Revert() => Text = _appliedText;
}
