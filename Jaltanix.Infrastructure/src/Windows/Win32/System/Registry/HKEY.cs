/*
 * Declares the registry key handle, along with the enums for RegCreateKeyEx and RegOpenKeyEx:
 * options, access rights, and the disposition reported after a create.
 */
namespace Windows.Win32.System.Registry;

internal readonly partial struct HKEY(nint value)
{
    internal readonly nint Value = value;

    public static implicit operator nint(HKEY value) => value.Value;
    public static explicit operator HKEY(nint value) => new(value);
}

[Flags]
internal enum REG_OPEN_CREATE_OPTIONS : uint
{
    REG_OPTION_NON_VOLATILE = 0x00000000,
    REG_OPTION_VOLATILE = 0x00000001,
    REG_OPTION_CREATE_LINK = 0x00000002,
    REG_OPTION_BACKUP_RESTORE = 0x00000004,
    REG_OPTION_OPEN_LINK = 0x00000008,
}

[Flags]
internal enum REG_SAM_FLAGS : uint
{
    KEY_QUERY_VALUE = 0x00000001,
    KEY_SET_VALUE = 0x00000002,
    KEY_CREATE_SUB_KEY = 0x00000004,
    KEY_ENUMERATE_SUB_KEYS = 0x00000008,
    /// <summary>
    /// These two flags pick the 64-bit or the 32-bit registry view and are ORed into the access
    /// rights.
    /// </summary>
    KEY_WOW64_64KEY = 0x00000100,
    KEY_WOW64_32KEY = 0x00000200,
    /// <summary>
    /// KEY_READ's low 0x19 holds KEY_QUERY_VALUE (0x1) and KEY_ENUMERATE_SUB_KEYS (0x8).
    /// KEY_WRITE's low 0x6 holds KEY_SET_VALUE and KEY_CREATE_SUB_KEY.
    /// </summary>
    KEY_READ = 0x00020019,
    KEY_WRITE = 0x00020006,
    KEY_ALL_ACCESS = 0x000F003F,
}

internal enum REG_CREATE_KEY_DISPOSITION : uint
{
    REG_CREATED_NEW_KEY = 0x00000001,
    REG_OPENED_EXISTING_KEY = 0x00000002,
}
