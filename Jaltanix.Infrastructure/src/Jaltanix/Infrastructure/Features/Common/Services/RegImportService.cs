using System.Globalization;
using System.Text;
using Microsoft.Win32;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>
/// Imports .reg text through the registry service, as regedit would: [key] creates the key,
/// [-key] deletes it with its subkeys, "name"=- deletes a value, and string and dword values are
/// written. A write that fails throws, so the caller can count the import as failed.
/// </summary>
internal sealed class RegImportService(IWindowsRegistryService registry) : IRegImportService
{
    public Task RunRegImportAsync(string regContent) => Task.Run(() => Import(regContent));

    private void Import(string content)
    {
        string? key = null;
        foreach (var raw in content.Split('\n'))
        {
            var line = raw.Trim();
            if (line.Length == 0 || line.StartsWith(';') || line.StartsWith("Windows Registry Editor", StringComparison.Ordinal))
                continue;
            if (line.StartsWith("[-", StringComparison.Ordinal) && line.EndsWith(']'))
            {
                key = null;
                var gone = line[2..^1];
                Check(registry.DeleteKey(gone) || !registry.KeyExists(gone), "delete", gone);
            }
            else if (line.StartsWith('[') && line.EndsWith(']'))
            {
                key = line[1..^1];
                Check(registry.CreateKey(key), "create", key);
            }
            else if (key is not null)
            {
                Value(key, line);
            }
        }
    }

    /// <summary>One "name"=data or @=data line; @ is the key's default value.</summary>
    private void Value(string key, string line)
    {
        var (name, end) = line.StartsWith('@') ? ("", 1) : (Quoted(line, out var after), after);
        // 'end' is on the '=' that follows the name.
        var data = line[(end + 1)..];
        if (data == "-")
            Check(registry.DeleteValue(key, name) || !registry.ValueExists(key, name), "delete", $@"{key}\{name}");
        else if (data.StartsWith('"'))
            Check(registry.SetValue(key, name, Quoted(data, out _), RegistryValueKind.String), "write", $@"{key}\{name}");
        else if (data.StartsWith("dword:", StringComparison.OrdinalIgnoreCase))
            Check(registry.SetValue(key, name, unchecked((int)uint.Parse(data[6..], NumberStyles.HexNumber)),
                RegistryValueKind.DWord), "write", $@"{key}\{name}");
        else
            throw new NotSupportedException($@"Unsupported .reg data for {key}\{name}: {data}");
    }

    /// <summary>The quoted text that opens the string, with \\ and \" unescaped; 'end' is just past its closing quote.</summary>
    private static string Quoted(string text, out int end)
    {
        var result = new StringBuilder();
        for (var i = 1; i < text.Length; i++)
        {
            if (text[i] == '\\' && i + 1 < text.Length) result.Append(text[++i]);
            else if (text[i] == '"') { end = i + 1; return result.ToString(); }
            else result.Append(text[i]);
        }
        throw new FormatException($"Unterminated string in .reg line: {text}");
    }

    private static void Check(bool done, string verb, string path)
    {
        if (!done) throw new IOException($"Could not {verb} {path}");
    }
}
