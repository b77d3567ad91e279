using System.Globalization;

namespace Jaltanix.Core.Features.Autounattend;

/// <summary>
/// The computer name this build writes into the answer file, and the two pieces it is made of.
/// </summary>
/// <remarks>
/// Every machine fed the same answer file would otherwise come up with the same name. The name is the
/// prefix and a four-character ending joined by a hyphen, within the 15-character NetBIOS limit.
///
/// Neither half has a safe empty value: an empty prefix falls back to <see cref="DefaultPrefix" />, and
/// an ending that cannot be derived is reported as <c>null</c>.
/// </remarks>
public static class UniqueComputerName
{
    public const string SettingId = "autounattend-computer-name-unique";
    public const string NameSettingId = "autounattend-computer-name";
    public const string DefaultPrefix = "JALTANIX";
    public const int EndingLength = 4;
    private const int MaxLength = 15;

    /// <summary>
    /// The prefix the name will actually carry — ASCII letters, digits and hyphens only, without leading or
    /// trailing hyphens, cut to leave room for the ending, and falling back to
    /// <see cref="DefaultPrefix" /> when what is left is empty.
    /// </summary>
    public static string Prefix(string? typed)
    {
        // Only the leading hyphens go here; the trailing ones go after the cut, since cutting can
        // expose a new trailing hyphen.
        var cleaned = new string((typed ?? "").Where(c => char.IsAsciiLetterOrDigit(c) || c == '-').ToArray()).TrimStart('-');
        // The prefix is capped at 15 - 4 - 1 = 10 characters, leaving room for the hyphen and
        // ending. A prefix of only hyphens is empty after TrimStart and falls back to the default.
        return cleaned.Length == 0 ? DefaultPrefix : cleaned[..Math.Min(cleaned.Length, MaxLength - EndingLength - 1)].TrimEnd('-');
    }

    /// <summary>The four hexadecimal characters a new machine's name ends with — <c>A3F2</c> for instance.</summary>
    public static string RandomEnding() => System.Random.Shared.Next(0x10000).ToString("X4", CultureInfo.InvariantCulture);

    /// <summary>The last four characters of a serial number.</summary>
    /// <remarks>
    /// Manufacturers report an unset serial as a handful of literal strings rather than as nothing, so a
    /// result that is all repetitions or is one of those placeholders is discarded — otherwise it would
    /// produce a name that is identical on every machine with the same firmware default. The same goes for
    /// a serial too short to take the ending from.
    ///
    /// Returns <c>null</c> when there is nothing to take: the caller then derives the ending another way
    /// rather than writing a name every machine would share.
    /// </remarks>
    public static string? Ending(string? serial, string? networkCardAddress)
    {
        var trimmed = Clean(serial, char.IsAsciiLetterOrDigit);
        // The Distinct check rejects serials like "0000" or "AAAAAAA", which would be the same on
        // every machine.
        if (trimmed.Length >= EndingLength
            && trimmed.Distinct().Count() > 1
            && !PlaceholderSerials.Contains(trimmed))
        {
            // Takes the last four characters, so "ABC12345" ends "2345".
            return trimmed[^EndingLength..];
        }

        // Once the serial is unusable: the last four hexadecimal characters of the network card address.
        var mac = Clean(networkCardAddress, char.IsAsciiHexDigit);
        // The address is taken without the repetition or placeholder checks that apply to the
        // serial.
        return mac.Length >= EndingLength ? mac[^EndingLength..] : null;
    }

    /// <summary>The name one machine carries: the prefix and the ending joined by a hyphen.</summary>
    public static string Name(string? typed, string ending) => Prefix(typed) + "-" + ending;

    /// <summary>
    /// The characters of <paramref name="text" /> that <paramref name="keep" /> accepts, upper-cased.
    /// </summary>
    /// <remarks>
    /// Windows compares computer names case-insensitively, so the ending is always upper case —
    /// "Jaltanix-a3f2" becomes "JALTANIX-A3F2".
    /// </remarks>
    private static string Clean(string? text, Func<char, bool> keep) =>
        new string((text ?? "").Where(keep).ToArray()).ToUpperInvariant();

    /// <summary>
    /// Serials firmware reports for an unset one, as they read after cleaning — "Default String" matches
    /// "DEFAULTSTRING".
    /// </summary>
    public static IReadOnlyList<string> PlaceholderSerials { get; } =
    [
        "TOBEFILLEDBYOEM",
        "DEFAULTSTRING",
        "SYSTEMSERIALNUMBER",
        "CHASSISSERIALNUMBER",
        "NONE",
        "NOTSPECIFIED",
        "NOTAPPLICABLE",
        "123456789",
        "0123456789",
        "1234567890",
    ];
}
