/*
 * Declares the inputs and outputs of CryptQueryObject: a handle type for certificate stores, plus
 * enums for the object kind, the expected content, the format and the encoding. The flag enums are
 * the sets the call accepts, and the plain enums are the single values it reports back.
 */
namespace Windows.Win32.Security.Cryptography;

internal readonly partial struct HCERTSTORE(nint value)
{
    internal readonly nint Value = value;

    public static implicit operator nint(HCERTSTORE value) => value.Value;
    public static explicit operator HCERTSTORE(nint value) => new(value);
}

internal enum CERT_QUERY_OBJECT_TYPE : uint
{
    CERT_QUERY_OBJECT_FILE = 0x00000001,
    CERT_QUERY_OBJECT_BLOB = 0x00000002,
}

/// <summary>Each flag is 1 shifted left by the matching CERT_QUERY_CONTENT_TYPE value.</summary>
[Flags]
internal enum CERT_QUERY_CONTENT_TYPE_FLAGS : uint
{
    /// <summary>
    /// Worked example: CERT_QUERY_CONTENT_PKCS7_SIGNED is 8, and 1 &lt;&lt; 8 = 0x100.
    /// </summary>
    CERT_QUERY_CONTENT_FLAG_PKCS7_SIGNED = 0x00000100,
    CERT_QUERY_CONTENT_FLAG_PKCS7_SIGNED_EMBED = 0x00000400,
}

internal enum CERT_QUERY_CONTENT_TYPE : uint
{
    CERT_QUERY_CONTENT_PKCS7_SIGNED = 8,
    CERT_QUERY_CONTENT_PKCS7_SIGNED_EMBED = 10,
}

[Flags]
internal enum CERT_QUERY_FORMAT_TYPE_FLAGS : uint
{
    CERT_QUERY_FORMAT_FLAG_BINARY = 0x00000002,
    CERT_QUERY_FORMAT_FLAG_BASE64_ENCODED = 0x00000004,
    CERT_QUERY_FORMAT_FLAG_ASN_ASCII_HEX_ENCODED = 0x00000008,
    /// <summary>
    /// 0x2 | 0x4 | 0x8 = 0xE, so ALL accepts the three formats above. Each of them is 1 shifted
    /// left by the matching CERT_QUERY_FORMAT_TYPE value.
    /// </summary>
    CERT_QUERY_FORMAT_FLAG_ALL = 0x0000000E,
}

internal enum CERT_QUERY_FORMAT_TYPE : uint
{
    CERT_QUERY_FORMAT_BINARY = 1,
    CERT_QUERY_FORMAT_BASE64_ENCODED = 2,
    CERT_QUERY_FORMAT_ASN_ASCII_HEX_ENCODED = 3,
}

[Flags]
internal enum CERT_QUERY_ENCODING_TYPE : uint
{
    X509_ASN_ENCODING = 0x00000001,
    PKCS_7_ASN_ENCODING = 0x00010000,
}
