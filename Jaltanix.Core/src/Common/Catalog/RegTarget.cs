using Microsoft.Win32;

namespace Jaltanix.Core.Features.Common.Catalog;

/// <summary>
/// A registry value, under the key its state values are filed by. Paths holds the same value's
/// places (HKLM and HKCU); a null ValueName means only the key's existence counts. At most one
/// shape narrows the value: a composite key, a list item, a flag mask, a bit or a byte.
/// </summary>
public record RegTarget(string Key, IReadOnlyList<string> Paths, string? ValueName, RegistryValueKind Kind) : SettingTarget
{
    /// <summary>The name within a "name=value;..." string.</summary>
    public string? CompositeStringKey { get; init; }

    /// <summary>An item within a prefixed, semicolon-separated list.</summary>
    public string? ListItem { get; init; }
    public string? ListPrefix { get; init; }

    /// <summary>Bits that must all be set in a number held as a string.</summary>
    public int? StringFlagMask { get; init; }

    public byte? BitMask { get; init; }
    public int? ByteIndex { get; init; }

    /// <summary>The byte at ByteIndex is the whole value.</summary>
    public bool ByteOnly { get; init; }
}

/// <summary>How long notifications stay, read through the system rather than the registry.</summary>
public sealed record MessageDurationTarget(string Key, IReadOnlyList<string> Paths, string ValueName)
    : RegTarget(Key, Paths, ValueName, RegistryValueKind.DWord);
