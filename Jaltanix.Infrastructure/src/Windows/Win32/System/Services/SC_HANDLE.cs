/*
 * Declares the service control manager handle, along with the service type, start type, error
 * control and status values used to create, configure and query services.
 */
namespace Windows.Win32.System.Services;

internal readonly partial struct SC_HANDLE(nint value)
{
    internal readonly nint Value = value;

    public static implicit operator nint(SC_HANDLE value) => value.Value;
    public static explicit operator SC_HANDLE(nint value) => new(value);
}

[Flags]
internal enum ENUM_SERVICE_TYPE : uint
{
    SERVICE_KERNEL_DRIVER = 0x00000001,
    SERVICE_FILE_SYSTEM_DRIVER = 0x00000002,
    SERVICE_WIN32_OWN_PROCESS = 0x00000010,
    SERVICE_WIN32_SHARE_PROCESS = 0x00000020,
    /// <summary>
    /// ChangeServiceConfig leaves a setting unchanged when it receives 0xFFFFFFFF, which is why
    /// both enums have SERVICE_NO_CHANGE.
    /// </summary>
    SERVICE_NO_CHANGE = 0xFFFFFFFF,
}

internal enum SERVICE_START_TYPE : uint
{
    SERVICE_BOOT_START = 0x00000000,
    SERVICE_SYSTEM_START = 0x00000001,
    SERVICE_AUTO_START = 0x00000002,
    SERVICE_DEMAND_START = 0x00000003,
    SERVICE_DISABLED = 0x00000004,
}

internal enum SERVICE_ERROR : uint
{
    SERVICE_ERROR_IGNORE = 0x00000000,
    SERVICE_ERROR_NORMAL = 0x00000001,
    SERVICE_ERROR_SEVERE = 0x00000002,
    SERVICE_ERROR_CRITICAL = 0x00000003,
    SERVICE_NO_CHANGE = 0xFFFFFFFF,
}

internal partial struct SERVICE_STATUS
{
    internal ENUM_SERVICE_TYPE dwServiceType;
    /// <summary>
    /// Kept as a raw uint. For example, 4 means running and 1 means stopped.
    /// </summary>
    internal uint dwCurrentState;
    internal uint dwControlsAccepted;
    internal uint dwWin32ExitCode;
    internal uint dwServiceSpecificExitCode;
    /// <summary>
    /// While a start or stop is pending, dwCheckPoint rises and dwWaitHint gives the number of
    /// milliseconds to wait before the next check.
    /// </summary>
    internal uint dwCheckPoint;
    internal uint dwWaitHint;
}
