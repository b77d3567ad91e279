namespace Jaltanix.Core.Features.Common.Selections;

/// <summary>What one setting control was set to.</summary>
public abstract record ChoiceValue
{
    public sealed record Toggle(bool On) : ChoiceValue;

    public sealed record CheckBox(bool Checked) : ChoiceValue;

    /// <summary>An index into the setting's states.</summary>
    public sealed record Option(int Index) : ChoiceValue;

    /// <summary>An option read from the system, or typed text, by its label and key.</summary>
    public sealed record Keyed(string Label, string Key) : ChoiceValue;

    /// <summary>Rows of named fields, such as installers with their switches.</summary>
    public sealed record List(IReadOnlyList<ListRow> Rows) : ChoiceValue;

    public sealed record ListRow(IReadOnlyDictionary<string, string> Values);
}
