/*
 * Declares token and security-attribute interop types. These are pointer wrappers for SIDs and
 * security descriptors, SECURITY_ATTRIBUTES, the TOKEN_PRIVILEGES layout that
 * AdjustTokenPrivileges and GetTokenInformation use, and enums for token access rights,
 * information classes, impersonation level and token type.
 */
#pragma warning disable CS0649 // Interop structs: native code or other assemblies fill the fields.
using Windows.Win32.Foundation;

namespace Windows.Win32.Security;

internal readonly partial struct PSID(nint value)
{
    internal readonly nint Value = value;

    public static implicit operator nint(PSID value) => value.Value;
    public static explicit operator PSID(nint value) => new(value);
}

internal readonly partial struct PSECURITY_DESCRIPTOR(nint value)
{
    internal readonly nint Value = value;

    public static implicit operator nint(PSECURITY_DESCRIPTOR value) => value.Value;
    public static explicit operator PSECURITY_DESCRIPTOR(nint value) => new(value);
}

internal unsafe partial struct SECURITY_ATTRIBUTES
{
    /// <summary>
    /// Must hold the size of the struct when it is passed to Win32.
    /// </summary>
    internal uint nLength;
    internal void* lpSecurityDescriptor;
    internal BOOL bInheritHandle;
}

/// <summary>
/// Privileges is declared with one entry (ANYSIZE_ARRAY); more entries need a larger buffer
/// behind the pointer.
/// </summary>
internal partial struct TOKEN_PRIVILEGES
{
    internal uint PrivilegeCount;
    internal __LUID_AND_ATTRIBUTES_1 Privileges;

    /// <summary>
    /// InlineArray(1) stores one LUID_AND_ATTRIBUTES inline, so the struct matches the C layout: a
    /// count followed by the first entry.
    /// </summary>
    [global::System.Runtime.CompilerServices.InlineArray(1)]
    internal struct __LUID_AND_ATTRIBUTES_1
    {
        private LUID_AND_ATTRIBUTES _0;
    }
}

internal partial struct LUID_AND_ATTRIBUTES
{
    internal LUID Luid;
    /// <summary>
    /// When the struct goes to AdjustTokenPrivileges, SE_PRIVILEGE_ENABLED here turns the privilege
    /// on and zero turns it off.
    /// </summary>
    internal TOKEN_PRIVILEGES_ATTRIBUTES Attributes;
}

[Flags]
internal enum TOKEN_PRIVILEGES_ATTRIBUTES : uint
{
    SE_PRIVILEGE_ENABLED_BY_DEFAULT = 0x00000001,
    SE_PRIVILEGE_ENABLED = 0x00000002,
    SE_PRIVILEGE_REMOVED = 0x00000004,
    SE_PRIVILEGE_USED_FOR_ACCESS = 0x80000000,
}

[Flags]
internal enum TOKEN_ACCESS_MASK : uint
{
    TOKEN_ASSIGN_PRIMARY = 0x00000001,
    TOKEN_DUPLICATE = 0x00000002,
    TOKEN_IMPERSONATE = 0x00000004,
    TOKEN_QUERY = 0x00000008,
    TOKEN_QUERY_SOURCE = 0x00000010,
    TOKEN_ADJUST_PRIVILEGES = 0x00000020,
    TOKEN_ADJUST_GROUPS = 0x00000040,
    TOKEN_ADJUST_DEFAULT = 0x00000080,
    TOKEN_ADJUST_SESSIONID = 0x00000100,
    /// <summary>
    /// The low 0x1FF is the nine rights above ORed together, 0x1 through 0x100. The 0xF0000 part
    /// adds the standard rights.
    /// </summary>
    TOKEN_ALL_ACCESS = 0x000F01FF,
}

internal enum TOKEN_INFORMATION_CLASS
{
    TokenUser = 1,
    TokenPrivileges = 3,
    TokenType = 8,
    TokenSessionId = 12,
    TokenElevationType = 18,
    TokenLinkedToken = 19,
    TokenElevation = 20,
}

internal enum SECURITY_IMPERSONATION_LEVEL
{
    SecurityAnonymous = 0,
    SecurityIdentification = 1,
    SecurityImpersonation = 2,
    SecurityDelegation = 3,
}

internal enum TOKEN_TYPE
{
    /// <summary>
    /// Queries for TokenType return one of these values. DuplicateTokenEx takes the same values to
    /// choose between a primary token and an impersonation token.
    /// </summary>
    TokenPrimary = 1,
    TokenImpersonation = 2,
}
