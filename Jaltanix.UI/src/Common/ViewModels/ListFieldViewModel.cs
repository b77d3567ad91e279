using CommunityToolkit.Mvvm.ComponentModel;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.UI.Features.Common.ViewModels;

/// <summary>One field of a list row (a user name, a password, a path). It remembers its applied text so an edit can be undone.</summary>
public sealed partial class ListFieldViewModel(string label, string text = "") : ObservableObject
{
    private string _appliedText = text;

    public string Label { get; } = label;

    /// <summary>The name the row's value is stored under ("name", "password", "file").</summary>
    public string Key { get; init; } = label;

    /// <summary>Typed hidden, as a password is.</summary>
    public bool IsPassword { get; init; }

    /// <summary>The values the field offers in a drop-down, each with its label; null for a typed field.</summary>
    public IReadOnlyList<ComboBoxDisplayOption>? Choices { get; init; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ChoiceIndex))]
    private string _text = text;

    /// <summary>The drop-down's position of the field's value; picking one makes its value the text.</summary>
    public int ChoiceIndex
    {
        get => Choices?.ToList().FindIndex(choice => Equals(choice.Value, Text)) ?? -1;
        set
        {
            if (Choices is { } choices && value >= 0 && value < choices.Count)
                Text = choices[value].Value.ToString() ?? string.Empty;
        }
    }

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
