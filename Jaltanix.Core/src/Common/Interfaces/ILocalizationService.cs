namespace Jaltanix.Core.Features.Common.Interfaces;

public interface ILocalizationService
{
    /// <summary>Raised after SetLanguage changed the strings.</summary>
    event EventHandler? LanguageChanged;

    /// <summary>The string for the key, formatted with the arguments; the key itself when no
    /// string is known.</summary>
    string GetString(string key, params object?[] args);

    /// <summary>Whether a string is known for the key.</summary>
    bool HasString(string key);

    void SetLanguage(string language);

    /// <summary>Drops every string whose key starts with none of these prefixes.</summary>
    void KeepOnly(IReadOnlyCollection<string> prefixes);
}
