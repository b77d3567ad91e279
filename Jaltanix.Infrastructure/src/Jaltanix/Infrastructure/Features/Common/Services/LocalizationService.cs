using System.Globalization;
using System.Text.Json;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>
/// The strings the program shows, from the JSON string tables built into this assembly
/// (Localization/&lt;language&gt;.json). A language without a table, and a key its table lacks,
/// fall back to English; a key no table has reads as the key itself.
/// </summary>
internal sealed class LocalizationService : ILocalizationService
{
    private const string Fallback = "en";

    private Dictionary<string, string> _english = Load(Fallback)!;
    private Dictionary<string, string> _strings;
    private IReadOnlyCollection<string>? _prefixes;

    public LocalizationService() => _strings = _english;

    public event EventHandler? LanguageChanged;

    public string GetString(string key, params object?[] args)
    {
        if (!_strings.TryGetValue(key, out var text) && !_english.TryGetValue(key, out text))
            return key;
        if (args.Length == 0)
            return text;
        try
        {
            return string.Format(CultureInfo.CurrentCulture, text, args);
        }
        catch (FormatException)
        {
            // A translation with broken placeholders still shows its text.
            return text;
        }
    }

    public bool HasString(string key) => _strings.ContainsKey(key) || _english.ContainsKey(key);

    public void SetLanguage(string language)
    {
        var strings = language == Fallback ? _english : Load(language) ?? _english;
        _strings = _prefixes is null || strings == _english ? strings : Filter(strings, _prefixes);
        LanguageChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Frees the strings a process never shows, such as the tray's.</summary>
    public void KeepOnly(IReadOnlyCollection<string> prefixes)
    {
        _prefixes = prefixes;
        _strings = Filter(_strings, prefixes);
        _english = Filter(_english, prefixes);
    }

    private static Dictionary<string, string> Filter(Dictionary<string, string> strings, IReadOnlyCollection<string> prefixes) =>
        strings.Where(pair => prefixes.Any(prefix => pair.Key.StartsWith(prefix, StringComparison.Ordinal)))
            .ToDictionary(pair => pair.Key, pair => pair.Value);

    private static Dictionary<string, string>? Load(string language)
    {
        using var stream = typeof(LocalizationService).Assembly
            .GetManifestResourceStream($"Jaltanix.Localization.{language}.json");
        return stream is null ? null : JsonSerializer.Deserialize<Dictionary<string, string>>(stream);
    }
}
