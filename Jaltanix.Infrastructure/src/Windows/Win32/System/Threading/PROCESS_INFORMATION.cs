/*
 * Declares the CreateProcess interop types. These are the startup info passed in, the process and
 * thread handles and ids returned, the attribute-list pointer used with extended startup info, and
 * the creation and logon flags.
 */
using Windows.Win32.Foundation;

namespace Windows.Win32.System.Threading;

/// <summary>Opaque list built by InitializeProcThreadAttributeList in caller-allocated memory.</summary>
internal readonly partial struct LPPROC_THREAD_ATTRIBUTE_LIST(nint value)
{
    internal readonly nint Value = value;

    public static implicit operator nint(LPPROC_THREAD_ATTRIBUTE_LIST value) => value.Value;
    public static explicit operator LPPROC_THREAD_ATTRIBUTE_LIST(nint value) => new(value);
}

internal partial struct PROCESS_INFORMATION
{
    /// <summary>
    /// Both handles are open when the call returns, and the caller must close them.
    /// </summary>
    internal HANDLE hProcess;
    internal HANDLE hThread;
    internal uint dwProcessId;
    internal uint dwThreadId;
}

internal unsafe partial struct STARTUPINFOW
{
    /// <summary>
    /// Must hold the size of the struct.
    /// </summary>
    internal uint cb;
    internal PWSTR lpReserved;
    internal PWSTR lpDesktop;
    internal PWSTR lpTitle;
    internal uint dwX;
    internal uint dwY;
    internal uint dwXSize;
    internal uint dwYSize;
    internal uint dwXCountChars;
    internal uint dwYCountChars;
    internal uint dwFillAttribute;
    internal STARTUPINFOW_FLAGS dwFlags;
    internal ushort wShowWindow;
    internal ushort cbReserved2;
    internal byte* lpReserved2;
    internal HANDLE hStdInput;
    internal HANDLE hStdOutput;
    internal HANDLE hStdError;
}

[Flags]
internal enum STARTUPINFOW_FLAGS : uint
{
    STARTF_USESHOWWINDOW = 0x00000001,
    /// <summary>
    /// hStdInput, hStdOutput and hStdError are used only when this flag is set.
    /// </summary>
    STARTF_USESTDHANDLES = 0x00000100,
}

[Flags]
internal enum PROCESS_CREATION_FLAGS : uint
{
    CREATE_SUSPENDED = 0x00000004,
    DETACHED_PROCESS = 0x00000008,
    CREATE_NEW_CONSOLE = 0x00000010,
    CREATE_NEW_PROCESS_GROUP = 0x00000200,
    /// <summary>
    /// The environment block is then read as UTF-16.
    /// </summary>
    CREATE_UNICODE_ENVIRONMENT = 0x00000400,
    /// <summary>
    /// The startup info must then be the extended form, which carries an
    /// LPPROC_THREAD_ATTRIBUTE_LIST.
    /// </summary>
    EXTENDED_STARTUPINFO_PRESENT = 0x00080000,
    CREATE_NO_WINDOW = 0x08000000,
}

[Flags]
internal enum CREATE_PROCESS_LOGON_FLAGS : uint
{
    LOGON_WITH_PROFILE = 0x00000001,
    LOGON_NETCREDENTIALS_ONLY = 0x00000002,
}
