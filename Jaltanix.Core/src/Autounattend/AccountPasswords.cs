namespace Jaltanix.Core.Features.Autounattend;

/// <summary>
/// Keeps an autounattend account password off a document that is read back in plain text.
/// </summary>
/// <remarks>
/// The answer file takes the password base64-encoded and followed by the element name. It is a
/// REVERSIBLE ENCODING, not a cipher: anyone who reads the file can decode it. A password that cannot
/// be read back as encoded is treated as one that was never there.
/// </remarks>
public static class AccountPasswords
{
    /// <summary>The value to write: base64 of the password followed by the word the format expects.</summary>
    /// <param name="elementName">
    /// The word the format appends — <c>Password</c> for a created account and the automatic sign-in
    /// account, <c>AdministratorPassword</c> for the administrator.
    /// </param>
    public static string Obscure(string password, string elementName) =>
        Convert.ToBase64String(System.Text.Encoding.Unicode.GetBytes(password + elementName));

    /// <summary>
    /// Recovers the password from a stored value, or reports that the value is not one JALTANIX wrote.
    /// Returns <c>false</c> for an empty value and for anything that is not valid base64 carrying the
    /// expected trailing word — so a document edited outside Jaltanix degrades to "no password" rather
    /// than to a field seeded with base64 the user then sees as their sign-in password.
    /// </summary>
    public static bool TryDeobscure(string? value, string elementName, out string password)
    {
        // Cleared before any early return so callers never see a stale value.
        password = string.Empty;
        if (string.IsNullOrEmpty(value))
            return false;

        // Base64 packs 4 characters into at most 3 bytes, so 8 characters need 6 bytes; the extra
        // 3 cover a length not divisible by 4.
        Span<byte> decoded = new byte[(value.Length / 4) * 3 + 3];
        if (!Convert.TryFromBase64String(value, decoded, out var written))
            return false;

        // The bytes are UTF-16, matching Obscure, so an odd byte count decodes with a replacement
        // character and fails the suffix check.
        var text = System.Text.Encoding.Unicode.GetString(decoded[..written]);
        if (!text.EndsWith(elementName, StringComparison.Ordinal))
            return false;

        // Removes only the trailing element name, so a password that itself ends in that word
        // keeps its own copy.
        password = text[..^elementName.Length];
        return true;
    }
}
