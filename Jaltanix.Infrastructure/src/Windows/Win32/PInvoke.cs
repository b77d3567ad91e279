/*
 * Declares the Win32 entry points used for token privileges, registry hive loading, service
 * control, code-signing checks, power schemes, firmware variables, virtual disks, pseudo consoles,
 * process creation, locale queries and window messaging, along with the constants those calls
 * take. Each extern binds one exported function by its exact name and loads its DLL from System32
 * only. The managed overloads after the externs pin strings, spans and out or ref parameters with
 * fixed, then forward to the matching extern. For SafeHandle parameters they add a reference for
 * the length of the call, so another thread cannot close the handle while the native code is using
 * it. Several calls come in pairs whose cleanup half is also declared here, such as
 * CreateEnvironmentBlock with DestroyEnvironmentBlock, WTSQuerySessionInformation with
 * WTSFreeMemory, and CryptQueryObject's message with CryptMsgClose.
 */
namespace Windows.Win32 {
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
	internal static partial class PInvoke {
		/// <summary>
		/// RegCloseKey has no SetLastError because the registry functions report failure through
		/// their WIN32_ERROR return value, where zero means success. It releases an HKEY obtained
		/// from RegCreateKeyEx, and any such key must be closed before RegUnLoadKey can unload the
		/// hive that contains it.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"ADVAPI32.dll", ExactSpelling = true, EntryPoint = "RegCloseKey")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		internal static extern global::Windows.Win32.Foundation.WIN32_ERROR RegCloseKey(global::Windows.Win32.System.Registry.HKEY hKey);

		/// <summary>
		/// LookupPrivilegeValue turns a privilege name, such as one of the SE_* strings below, into
		/// the LUID that AdjustTokenPrivileges expects inside TOKEN_PRIVILEGES. A NULL lpSystemName
		/// means the local system. SetLastError is on, so after a FALSE result
		/// Marshal.GetLastWin32Error holds the reason.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"ADVAPI32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "LookupPrivilegeValueW")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL LookupPrivilegeValue(global::Windows.Win32.Foundation.PCWSTR lpSystemName, global::Windows.Win32.Foundation.PCWSTR lpName, global::Windows.Win32.Foundation.LUID* lpLuid);

		/// <summary>
		/// GetFirmwareEnvironmentVariableEx fails with an access error unless this privilege is
		/// enabled on the calling token. Being present but disabled in the token is not enough; it
		/// has to be switched on through AdjustTokenPrivileges first.
		/// </summary>
		internal const string SE_SYSTEM_ENVIRONMENT_NAME = "SeSystemEnvironmentPrivilege";
		/// <summary>
		/// Holding this privilege lets a token make itself the owner of an object regardless of the
		/// object's DACL. Like the other privilege names here, it must be enabled with
		/// AdjustTokenPrivileges before it has any effect.
		/// </summary>
		internal const string SE_TAKE_OWNERSHIP_NAME = "SeTakeOwnershipPrivilege";
		/// <summary>
		/// RegLoadKey and RegUnLoadKey both require this privilege and the restore privilege on the
		/// next line to be enabled together on the caller's token. With only one of the two
		/// enabled, the hive calls fail with a privilege error.
		/// </summary>
		internal const string SE_BACKUP_NAME = "SeBackupPrivilege";
		internal const string SE_RESTORE_NAME = "SeRestorePrivilege";

		/// <summary>
		/// The token passed here must have been opened with TOKEN_ADJUST_PRIVILEGES, plus
		/// TOKEN_QUERY if PreviousState is requested. The function returns TRUE even when some
		/// requested privileges are not held by the token. In that case the last error is
		/// ERROR_NOT_ALL_ASSIGNED, so the last error has to be read after a nonzero result as well.
		/// BufferLength only describes the PreviousState buffer and can be zero when PreviousState
		/// is NULL.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"ADVAPI32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "AdjustTokenPrivileges")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL AdjustTokenPrivileges(global::Windows.Win32.Foundation.HANDLE TokenHandle, global::Windows.Win32.Foundation.BOOL DisableAllPrivileges, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Security.TOKEN_PRIVILEGES* NewState, uint BufferLength, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Security.TOKEN_PRIVILEGES* PreviousState, [global::System.Runtime.InteropServices.OptionalAttribute()] uint* ReturnLength);

		/// <summary>
		/// RegLoadKey mounts a hive file as a new subkey, named by lpSubKey, directly under
		/// HKEY_USERS or HKEY_LOCAL_MACHINE. It fails if that subkey name is already in use. The
		/// result is a WIN32_ERROR code rather than a last-error value.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"ADVAPI32.dll", ExactSpelling = true, EntryPoint = "RegLoadKeyW")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		internal static extern global::Windows.Win32.Foundation.WIN32_ERROR RegLoadKey(global::Windows.Win32.System.Registry.HKEY hKey, global::Windows.Win32.Foundation.PCWSTR lpSubKey, global::Windows.Win32.Foundation.PCWSTR lpFile);

		/// <summary>
		/// RegUnLoadKey removes a hive mounted by RegLoadKey. It fails while any handle to a key
		/// inside that hive is still open anywhere in the process, so every key created or opened
		/// under the mount point has to be closed first.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"ADVAPI32.dll", ExactSpelling = true, EntryPoint = "RegUnLoadKeyW")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		internal static extern global::Windows.Win32.Foundation.WIN32_ERROR RegUnLoadKey(global::Windows.Win32.System.Registry.HKEY hKey, global::Windows.Win32.Foundation.PCWSTR lpSubKey);

		/// <summary>
		/// RegCreateKeyEx opens the subkey if it exists and creates it otherwise. The optional
		/// lpdwDisposition reports which of the two happened. The handle written to phkResult
		/// belongs to the caller and must be released with RegCloseKey.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"ADVAPI32.dll", ExactSpelling = true, EntryPoint = "RegCreateKeyExW")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		internal static extern unsafe global::Windows.Win32.Foundation.WIN32_ERROR RegCreateKeyEx(global::Windows.Win32.System.Registry.HKEY hKey, global::Windows.Win32.Foundation.PCWSTR lpSubKey, uint Reserved, global::Windows.Win32.Foundation.PWSTR lpClass, global::Windows.Win32.System.Registry.REG_OPEN_CREATE_OPTIONS dwOptions, global::Windows.Win32.System.Registry.REG_SAM_FLAGS samDesired, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Security.SECURITY_ATTRIBUTES* lpSecurityAttributes, global::Windows.Win32.System.Registry.HKEY* phkResult, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.System.Registry.REG_CREATE_KEY_DISPOSITION* lpdwDisposition);

		/// <summary>
		/// OpenProcessToken opens the access token of a process with the requested rights. Pass the
		/// GetCurrentProcess pseudo-handle to reach the caller's own token. The rights requested
		/// here limit what the later token calls may do, for example TOKEN_ADJUST_PRIVILEGES for
		/// AdjustTokenPrivileges and TOKEN_DUPLICATE for DuplicateTokenEx.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"ADVAPI32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "OpenProcessToken")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL OpenProcessToken(global::Windows.Win32.Foundation.HANDLE ProcessHandle, global::Windows.Win32.Security.TOKEN_ACCESS_MASK DesiredAccess, global::Windows.Win32.Foundation.HANDLE* TokenHandle);

		/// <summary>
		/// GetTokenInformation is used in two calls when the size of the result is unknown. The
		/// first call passes a NULL buffer with length 0; it fails with ERROR_INSUFFICIENT_BUFFER
		/// and stores the needed byte count in ReturnLength. The second call passes a buffer of
		/// that size and gets the data.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"ADVAPI32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "GetTokenInformation")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL GetTokenInformation(global::Windows.Win32.Foundation.HANDLE TokenHandle, global::Windows.Win32.Security.TOKEN_INFORMATION_CLASS TokenInformationClass, [global::System.Runtime.InteropServices.OptionalAttribute()] void* TokenInformation, uint TokenInformationLength, uint* ReturnLength);

		/// <summary>
		/// DuplicateTokenEx copies a token with a chosen type and impersonation level.
		/// CreateProcessWithToken needs a primary token, so TokenType must be TokenPrimary when the
		/// copy is meant for starting a process. The new handle belongs to the caller and is closed
		/// with CloseHandle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"ADVAPI32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "DuplicateTokenEx")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL DuplicateTokenEx(global::Windows.Win32.Foundation.HANDLE hExistingToken, global::Windows.Win32.Security.TOKEN_ACCESS_MASK dwDesiredAccess, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Security.SECURITY_ATTRIBUTES* lpTokenAttributes, global::Windows.Win32.Security.SECURITY_IMPERSONATION_LEVEL ImpersonationLevel, global::Windows.Win32.Security.TOKEN_TYPE TokenType, global::Windows.Win32.Foundation.HANDLE* phNewToken);

		/// <summary>
		/// lpCommandLine is a writable PWSTR because the function may modify the command-line
		/// buffer in place. The hProcess and hThread handles returned in PROCESS_INFORMATION belong
		/// to the caller and each needs its own CloseHandle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"ADVAPI32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "CreateProcessWithTokenW")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL CreateProcessWithToken(global::Windows.Win32.Foundation.HANDLE hToken, global::Windows.Win32.System.Threading.CREATE_PROCESS_LOGON_FLAGS dwLogonFlags, global::Windows.Win32.Foundation.PCWSTR lpApplicationName, global::Windows.Win32.Foundation.PWSTR lpCommandLine, global::Windows.Win32.System.Threading.PROCESS_CREATION_FLAGS dwCreationFlags, [global::System.Runtime.InteropServices.OptionalAttribute()] void* lpEnvironment, global::Windows.Win32.Foundation.PCWSTR lpCurrentDirectory, global::Windows.Win32.System.Threading.STARTUPINFOW* lpStartupInfo, global::Windows.Win32.System.Threading.PROCESS_INFORMATION* lpProcessInformation);

		/// <summary>
		/// FreeSid releases a SID that the system allocated for the caller. It returns NULL on
		/// success and the original pointer on failure.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"ADVAPI32.dll", ExactSpelling = true, EntryPoint = "FreeSid")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern unsafe void* FreeSid(global::Windows.Win32.Security.PSID pSid);

		/// <summary>
		/// CloseServiceHandle releases handles from both OpenSCManager and OpenService. Closing the
		/// manager handle does not close service handles opened through it.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"ADVAPI32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "CloseServiceHandle")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern global::Windows.Win32.Foundation.BOOL CloseServiceHandle(global::Windows.Win32.System.Services.SC_HANDLE hSCObject);

		/// <summary>
		/// SC_MANAGER_CONNECT is the smallest access right for OpenSCManager. It is all that is
		/// needed before opening an individual service with OpenService.
		/// </summary>
		internal const uint SC_MANAGER_CONNECT = 1u;

		/// <summary>
		/// A NULL lpMachineName targets the local computer, and a NULL lpDatabaseName selects the
		/// active services database. On failure the function returns a NULL SC_HANDLE and sets the
		/// last error.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"ADVAPI32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "OpenSCManagerW")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern global::Windows.Win32.System.Services.SC_HANDLE OpenSCManager(global::Windows.Win32.Foundation.PCWSTR lpMachineName, global::Windows.Win32.Foundation.PCWSTR lpDatabaseName, uint dwDesiredAccess);

		/// <summary>
		/// The dwDesiredAccess requested when opening a service decides which later calls succeed.
		/// ControlService with SERVICE_CONTROL_PARAMCHANGE needs SERVICE_PAUSE_CONTINUE, and
		/// ChangeServiceConfig needs SERVICE_CHANGE_CONFIG.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"ADVAPI32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "OpenServiceW")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern global::Windows.Win32.System.Services.SC_HANDLE OpenService(global::Windows.Win32.System.Services.SC_HANDLE hSCManager, global::Windows.Win32.Foundation.PCWSTR lpServiceName, uint dwDesiredAccess);

		/// <summary>
		/// SERVICE_PAUSE_CONTINUE is a service access right for OpenService. Sending the
		/// parameter-change control through ControlService requires it.
		/// </summary>
		internal const uint SERVICE_PAUSE_CONTINUE = 64u;
		/// <summary>
		/// SERVICE_CONTROL_PARAMCHANGE is a control code for ControlService. It tells a running
		/// service to reread its startup parameters, and it only works on a service handle opened
		/// with SERVICE_PAUSE_CONTINUE.
		/// </summary>
		internal const uint SERVICE_CONTROL_PARAMCHANGE = 6u;

		/// <summary>
		/// ControlService sends a control code to a service. It fills lpServiceStatus with the
		/// latest status the service reported, whether or not the service accepted the control.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"ADVAPI32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "ControlService")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL ControlService(global::Windows.Win32.System.Services.SC_HANDLE hService, uint dwControl, global::Windows.Win32.System.Services.SERVICE_STATUS* lpServiceStatus);

		/// <summary>
		/// SERVICE_CHANGE_CONFIG is the access right a service handle needs before
		/// ChangeServiceConfig will accept it.
		/// </summary>
		internal const uint SERVICE_CHANGE_CONFIG = 2u;
		/// <summary>
		/// SERVICE_NO_CHANGE is passed as the service type, start type or error-control argument of
		/// ChangeServiceConfig to leave that setting as it is. The string arguments of
		/// ChangeServiceConfig are left unchanged by passing NULL instead.
		/// </summary>
		internal const uint SERVICE_NO_CHANGE = 4294967295u;

		/// <summary>
		/// ChangeServiceConfig updates only the fields that are not SERVICE_NO_CHANGE or NULL. For
		/// example, passing a new start type with every other numeric argument set to
		/// SERVICE_NO_CHANGE and every string set to NULL changes only the start type.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"ADVAPI32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "ChangeServiceConfigW")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL ChangeServiceConfig(global::Windows.Win32.System.Services.SC_HANDLE hService, global::Windows.Win32.System.Services.ENUM_SERVICE_TYPE dwServiceType, global::Windows.Win32.System.Services.SERVICE_START_TYPE dwStartType, global::Windows.Win32.System.Services.SERVICE_ERROR dwErrorControl, global::Windows.Win32.Foundation.PCWSTR lpBinaryPathName, global::Windows.Win32.Foundation.PCWSTR lpLoadOrderGroup, [global::System.Runtime.InteropServices.OptionalAttribute()] uint* lpdwTagId, global::Windows.Win32.Foundation.PCWSTR lpDependencies, global::Windows.Win32.Foundation.PCWSTR lpServiceStartName, global::Windows.Win32.Foundation.PCWSTR lpPassword, global::Windows.Win32.Foundation.PCWSTR lpDisplayName);

		/// <summary>
		/// CryptQueryObject inspects a file or blob and reports what kind of signed or encoded
		/// content it holds. When phMsg is supplied, the message handle it receives is owned by the
		/// caller and must be released with CryptMsgClose.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"CRYPT32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "CryptQueryObject")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL CryptQueryObject(global::Windows.Win32.Security.Cryptography.CERT_QUERY_OBJECT_TYPE dwObjectType, void* pvObject, global::Windows.Win32.Security.Cryptography.CERT_QUERY_CONTENT_TYPE_FLAGS dwExpectedContentTypeFlags, global::Windows.Win32.Security.Cryptography.CERT_QUERY_FORMAT_TYPE_FLAGS dwExpectedFormatTypeFlags, uint dwFlags, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Security.Cryptography.CERT_QUERY_ENCODING_TYPE* pdwMsgAndCertEncodingType, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Security.Cryptography.CERT_QUERY_CONTENT_TYPE* pdwContentType, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Security.Cryptography.CERT_QUERY_FORMAT_TYPE* pdwFormatType, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Security.Cryptography.HCERTSTORE* phCertStore, [global::System.Runtime.InteropServices.OptionalAttribute()] void** phMsg, [global::System.Runtime.InteropServices.OptionalAttribute()] void** ppvContext);

		/// <summary>
		/// pcbData is in-out. On input it gives the size of pvData in bytes; on output it gives the
		/// number of bytes written or needed. Calling with a NULL pvData returns just the size,
		/// which lets the caller allocate a buffer and call again.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"CRYPT32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "CryptMsgGetParam")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL CryptMsgGetParam(void* hCryptMsg, uint dwParamType, uint dwIndex, [global::System.Runtime.InteropServices.OptionalAttribute()] void* pvData, uint* pcbData);

		/// <summary>
		/// CMSG_ENCODED_MESSAGE is the dwParamType for CryptMsgGetParam that returns the whole
		/// encoded message as bytes. It is read with the usual size-then-data pair of calls.
		/// </summary>
		internal const uint CMSG_ENCODED_MESSAGE = 29u;

		/// <summary>
		/// CryptMsgClose releases a message handle obtained from CryptQueryObject. It takes the raw
		/// pointer because the message handle is not wrapped in a SafeHandle here.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"CRYPT32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "CryptMsgClose")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL CryptMsgClose([global::System.Runtime.InteropServices.OptionalAttribute()] void* hCryptMsg);

		/// <summary>
		/// GetSystemPowerStatus fills SYSTEM_POWER_STATUS with the AC line status and battery
		/// details. Fields the system cannot determine are reported with their documented unknown
		/// values rather than causing the call to fail.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"KERNEL32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "GetSystemPowerStatus")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL GetSystemPowerStatus(global::Windows.Win32.System.Power.SYSTEM_POWER_STATUS* lpSystemPowerStatus);

		/// <summary>
		/// LocalFree releases memory the system allocated for the caller, such as the scheme GUID
		/// returned by PowerGetActiveScheme. It returns NULL when it succeeds and the original
		/// handle when it fails.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"KERNEL32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "LocalFree")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern global::Windows.Win32.Foundation.HLOCAL LocalFree(global::Windows.Win32.Foundation.HLOCAL hMem);

		/// <summary>
		/// GetFirmwareType reports whether the machine booted through UEFI or legacy BIOS. Firmware
		/// environment variables can only be read when the firmware is UEFI.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"KERNEL32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "GetFirmwareType")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows8.0")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL GetFirmwareType(global::Windows.Win32.System.SystemInformation.FIRMWARE_TYPE* FirmwareType);

		/// <summary>
		/// GetFirmwareEnvironmentVariableEx returns the number of bytes written to pBuffer and 0 on
		/// failure. The calling token must have SE_SYSTEM_ENVIRONMENT_NAME enabled, and lpGuid is
		/// the variable's namespace GUID written as a string in braces. On a legacy BIOS machine
		/// the call fails with ERROR_INVALID_FUNCTION.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"KERNEL32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "GetFirmwareEnvironmentVariableExW")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows8.0")]
		internal static extern unsafe uint GetFirmwareEnvironmentVariableEx(global::Windows.Win32.Foundation.PCWSTR lpName, global::Windows.Win32.Foundation.PCWSTR lpGuid, [global::System.Runtime.InteropServices.OptionalAttribute()] void* pBuffer, uint nSize, [global::System.Runtime.InteropServices.OptionalAttribute()] uint* pdwAttribubutes);

		/// <summary>
		/// CloseHandle releases kernel handles such as tokens, process and thread handles, pipe
		/// ends and device handles opened with CreateFile.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"KERNEL32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "CloseHandle")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		internal static extern global::Windows.Win32.Foundation.BOOL CloseHandle(global::Windows.Win32.Foundation.HANDLE hObject);

		/// <summary>
		/// GetCurrentProcess returns a pseudo-handle that is only meaningful inside the calling
		/// process. It never needs to be closed.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"KERNEL32.dll", ExactSpelling = true, EntryPoint = "GetCurrentProcess")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern global::Windows.Win32.Foundation.HANDLE GetCurrentProcess();

		/// <summary>
		/// The mount point must end with a backslash, for example a drive root written as a letter,
		/// a colon and a trailing backslash. The volume GUID path written to lpszVolumeName also
		/// ends with a backslash.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"KERNEL32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "GetVolumeNameForVolumeMountPointW")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern global::Windows.Win32.Foundation.BOOL GetVolumeNameForVolumeMountPoint(global::Windows.Win32.Foundation.PCWSTR lpszVolumeMountPoint, global::Windows.Win32.Foundation.PWSTR lpszVolumeName, uint cchBufferLength);

		/// <summary>
		/// ClosePseudoConsole closes an HPCON created by CreatePseudoConsole. Neither
		/// pseudo-console import carries a SupportedOSPlatform attribute, so the platform analyzer
		/// raises no warnings where they are called.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"KERNEL32.dll", ExactSpelling = true, EntryPoint = "ClosePseudoConsole")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		internal static extern void ClosePseudoConsole(global::Windows.Win32.System.Console.HPCON hPC);

		/// <summary>
		/// CreatePseudoConsole returns an HRESULT rather than setting a last error. hInput is the
		/// pipe end the console reads input from, hOutput the end it writes output to, and size is
		/// given in character cells.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"KERNEL32.dll", ExactSpelling = true, EntryPoint = "CreatePseudoConsole")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		internal static extern unsafe global::Windows.Win32.Foundation.HRESULT CreatePseudoConsole(global::Windows.Win32.System.Console.COORD size, global::Windows.Win32.Foundation.HANDLE hInput, global::Windows.Win32.Foundation.HANDLE hOutput, uint dwFlags, global::Windows.Win32.System.Console.HPCON* phPC);

		/// <summary>
		/// DeleteProcThreadAttributeList must run on an initialized list before the memory holding
		/// that list is freed.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"KERNEL32.dll", ExactSpelling = true, EntryPoint = "DeleteProcThreadAttributeList")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static extern void DeleteProcThreadAttributeList(global::Windows.Win32.System.Threading.LPPROC_THREAD_ATTRIBUTE_LIST lpAttributeList);

		/// <summary>
		/// InitializeProcThreadAttributeList is called twice. The first call passes a NULL list and
		/// fails with ERROR_INSUFFICIENT_BUFFER while writing the required byte count to lpSize.
		/// The second call passes a buffer of that many bytes.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"KERNEL32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "InitializeProcThreadAttributeList")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL InitializeProcThreadAttributeList(global::Windows.Win32.System.Threading.LPPROC_THREAD_ATTRIBUTE_LIST lpAttributeList, uint dwAttributeCount, uint dwFlags, nuint* lpSize);

		/// <summary>
		/// PROC_THREAD_ATTRIBUTE_PSEUDOCONSOLE is the attribute key given to
		/// UpdateProcThreadAttribute with an HPCON as the value, so the child process attaches to
		/// that pseudo console. Process creation reads the attribute list only when
		/// EXTENDED_STARTUPINFO_PRESENT is among the creation flags.
		/// </summary>
		internal const uint PROC_THREAD_ATTRIBUTE_PSEUDOCONSOLE = 131094u;

		/// <summary>
		/// The memory lpValue points to must stay valid until DeleteProcThreadAttributeList is
		/// called. The list stores the pointer rather than copying the value.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"KERNEL32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "UpdateProcThreadAttribute")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL UpdateProcThreadAttribute(global::Windows.Win32.System.Threading.LPPROC_THREAD_ATTRIBUTE_LIST lpAttributeList, uint dwFlags, nuint Attribute, [global::System.Runtime.InteropServices.OptionalAttribute()] void* lpValue, nuint cbSize, [global::System.Runtime.InteropServices.OptionalAttribute()] void* lpPreviousValue, [global::System.Runtime.InteropServices.OptionalAttribute()] nuint* lpReturnSize);

		/// <summary>
		/// lpCommandLine must point to writable memory because CreateProcessW may change the buffer
		/// in place. bInheritHandles decides whether the child receives handles marked inheritable,
		/// such as pipe ends meant for it.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"KERNEL32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "CreateProcessW")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL CreateProcess(global::Windows.Win32.Foundation.PCWSTR lpApplicationName, global::Windows.Win32.Foundation.PWSTR lpCommandLine, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Security.SECURITY_ATTRIBUTES* lpProcessAttributes, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Security.SECURITY_ATTRIBUTES* lpThreadAttributes, global::Windows.Win32.Foundation.BOOL bInheritHandles, global::Windows.Win32.System.Threading.PROCESS_CREATION_FLAGS dwCreationFlags, [global::System.Runtime.InteropServices.OptionalAttribute()] void* lpEnvironment, global::Windows.Win32.Foundation.PCWSTR lpCurrentDirectory, global::Windows.Win32.System.Threading.STARTUPINFOW* lpStartupInfo, global::Windows.Win32.System.Threading.PROCESS_INFORMATION* lpProcessInformation);

		/// <summary>
		/// INFINITE is passed as dwMilliseconds to WaitForSingleObject to wait with no timeout.
		/// </summary>
		internal const uint INFINITE = 4294967295u;

		/// <summary>
		/// While the process is still running, GetExitCodeProcess reports STILL_ACTIVE (259) as the
		/// exit code. Waiting on the process handle before calling it avoids mistaking a process
		/// that really exited with 259 for one that is still running.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"KERNEL32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "GetExitCodeProcess")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL GetExitCodeProcess(global::Windows.Win32.Foundation.HANDLE hProcess, uint* lpExitCode);

		/// <summary>
		/// WaitForSingleObject returns WAIT_OBJECT_0 when the handle is signaled, WAIT_TIMEOUT when
		/// the interval runs out, and WAIT_FAILED on error; only the last of these sets the last
		/// error.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"KERNEL32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "WaitForSingleObject")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern global::Windows.Win32.Foundation.WAIT_EVENT WaitForSingleObject(global::Windows.Win32.Foundation.HANDLE hHandle, uint dwMilliseconds);

		/// <summary>
		/// Passing SECURITY_ATTRIBUTES with bInheritHandle set makes both pipe ends inheritable. An
		/// nSize of 0 asks for the default buffer size.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"KERNEL32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "CreatePipe")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL CreatePipe(global::Windows.Win32.Foundation.HANDLE* hReadPipe, global::Windows.Win32.Foundation.HANDLE* hWritePipe, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Security.SECURITY_ATTRIBUTES* lpPipeAttributes, uint nSize);

		/// <summary>
		/// ProcessIdToSessionId writes the Terminal Services session of the given process id to
		/// pSessionId.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"KERNEL32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "ProcessIdToSessionId")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL ProcessIdToSessionId(uint dwProcessId, uint* pSessionId);

		/// <summary>
		/// WTSGetActiveConsoleSessionId returns the session attached to the physical console, or
		/// 0xFFFFFFFF while no session is attached, for example during a session switch.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"KERNEL32.dll", ExactSpelling = true, EntryPoint = "WTSGetActiveConsoleSessionId")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static extern uint WTSGetActiveConsoleSessionId();

		/// <summary>
		/// dwMask chooses which flag bits change and dwFlags gives their new values. Passing
		/// HANDLE_FLAG_INHERIT as the mask with zero flags keeps the parent's own end of a pipe out
		/// of the child.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"KERNEL32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "SetHandleInformation")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		internal static extern global::Windows.Win32.Foundation.BOOL SetHandleInformation(global::Windows.Win32.Foundation.HANDLE hObject, uint dwMask, global::Windows.Win32.Foundation.HANDLE_FLAGS dwFlags);

		/// <summary>
		/// FindVolumeClose ends a volume enumeration that FindFirstVolume started.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"KERNEL32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "FindVolumeClose")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern global::Windows.Win32.Foundation.BOOL FindVolumeClose(global::Windows.Win32.Foundation.HANDLE hFindVolume);

		/// <summary>
		/// FindFirstVolume writes the first volume GUID path into the buffer and returns a search
		/// handle. On failure it returns INVALID_HANDLE_VALUE.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"KERNEL32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "FindFirstVolumeW")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern global::Windows.Win32.Foundation.HANDLE FindFirstVolume(global::Windows.Win32.Foundation.PWSTR lpszVolumeName, uint cchBufferLength);

		/// <summary>
		/// FindNextVolume returns FALSE with last error ERROR_NO_MORE_FILES once every volume has
		/// been listed. That error is the normal end of the loop.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"KERNEL32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "FindNextVolumeW")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern global::Windows.Win32.Foundation.BOOL FindNextVolume(global::Windows.Win32.Foundation.HANDLE hFindVolume, global::Windows.Win32.Foundation.PWSTR lpszVolumeName, uint cchBufferLength);

		/// <summary>
		/// MAX_PATH is the classic path length limit in characters, including the terminator. It is
		/// the buffer size expected by calls that take no length argument, such as
		/// SHGetPathFromIDList.
		/// </summary>
		internal const uint MAX_PATH = 260u;

		/// <summary>
		/// CreateFile opens a device, volume or file handle. Opening a volume for DeviceIoControl
		/// needs the volume path without its trailing backslash. Failure returns
		/// INVALID_HANDLE_VALUE, not NULL.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"KERNEL32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "CreateFileW")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern unsafe global::Windows.Win32.Foundation.HANDLE CreateFile(global::Windows.Win32.Foundation.PCWSTR lpFileName, uint dwDesiredAccess, global::Windows.Win32.Storage.FileSystem.FILE_SHARE_MODE dwShareMode, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Security.SECURITY_ATTRIBUTES* lpSecurityAttributes, global::Windows.Win32.Storage.FileSystem.FILE_CREATION_DISPOSITION dwCreationDisposition, global::Windows.Win32.Storage.FileSystem.FILE_FLAGS_AND_ATTRIBUTES dwFlagsAndAttributes, global::Windows.Win32.Foundation.HANDLE hTemplateFile);

		/// <summary>
		/// VIRTUAL_STORAGE_TYPE_DEVICE_ISO is the DeviceId that goes into VIRTUAL_STORAGE_TYPE
		/// together with the vendor GUID on the next line when opening an ISO image with
		/// OpenVirtualDisk.
		/// </summary>
		internal const uint VIRTUAL_STORAGE_TYPE_DEVICE_ISO = 1u;
		/// <summary>
		/// The vendor GUID is static readonly rather than const because a C# const cannot be of
		/// type Guid. It fills VendorId in VIRTUAL_STORAGE_TYPE.
		/// </summary>
		internal static readonly global::System.Guid VIRTUAL_STORAGE_TYPE_VENDOR_MICROSOFT = new global::System.Guid( /* EC984AEC-A0F9-47E9-901F-71415A66345B */ 0xEC984AEC, 0xA0F9, 0x47E9, 0x90, 0x1F, 0x71, 0x41, 0x5A, 0x66, 0x34, 0x5B);

		/// <summary>
		/// With lpOverlapped NULL the call is synchronous. lpBytesReturned receives the number of
		/// bytes placed in lpOutBuffer.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"KERNEL32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "DeviceIoControl")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL DeviceIoControl(global::Windows.Win32.Foundation.HANDLE hDevice, uint dwIoControlCode, [global::System.Runtime.InteropServices.OptionalAttribute()] void* lpInBuffer, uint nInBufferSize, [global::System.Runtime.InteropServices.OptionalAttribute()] void* lpOutBuffer, uint nOutBufferSize, [global::System.Runtime.InteropServices.OptionalAttribute()] uint* lpBytesReturned, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Threading.NativeOverlapped* lpOverlapped);

		/// <summary>
		/// IOCTL_STORAGE_GET_DEVICE_NUMBER is a control code that takes no input buffer. It fills a
		/// STORAGE_DEVICE_NUMBER with the device type, device number and partition number of a disk
		/// or volume handle.
		/// </summary>
		internal const uint IOCTL_STORAGE_GET_DEVICE_NUMBER = 2953344u;
		/// <summary>
		/// PROGRESS_CONTINUE and PROGRESS_CANCEL are return values of a CopyFileEx progress
		/// routine. CANCEL stops the copy and deletes the partial destination file.
		/// </summary>
		internal const uint PROGRESS_CONTINUE = 0u;
		internal const uint PROGRESS_CANCEL = 1u;

		/// <summary>
		/// The progress routine is marshalled as a native function pointer and may be called many
		/// times during the copy. Setting *pbCancel to TRUE from another thread also cancels the
		/// copy.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"KERNEL32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "CopyFileExW")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL CopyFileEx(global::Windows.Win32.Foundation.PCWSTR lpExistingFileName, global::Windows.Win32.Foundation.PCWSTR lpNewFileName, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.FunctionPtr)] global::Windows.Win32.Storage.FileSystem.LPPROGRESS_ROUTINE lpProgressRoutine, [global::System.Runtime.InteropServices.OptionalAttribute()] void* lpData, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Foundation.BOOL* pbCancel, uint dwCopyFlags);

		/// <summary>
		/// GetLocaleInfoEx returns the number of characters written, including the terminator, and
		/// 0 on failure. A cchData of 0 makes it return the required size without writing anything.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"KERNEL32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "GetLocaleInfoEx")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static extern int GetLocaleInfoEx(global::Windows.Win32.Foundation.PCWSTR lpLocaleName, uint LCType, global::Windows.Win32.Foundation.PWSTR lpLCData, int cchData);

		/// <summary>
		/// The LOCALE_* values that follow are LCType arguments for GetLocaleInfoEx. The LOCALE_S*
		/// ones return text, while the LOCALE_I* ones return a number written as decimal digits.
		/// </summary>
		internal const uint LOCALE_IDIGITS = 17u;
		internal const uint LOCALE_ILZERO = 18u;
		internal const uint LOCALE_ICOUNTRY = 5u;
		internal const uint LOCALE_IPAPERSIZE = 4106u;
		internal const uint LOCALE_ICALENDARTYPE = 4105u;
		internal const uint LOCALE_SABBREVLANGNAME = 3u;
		internal const uint LOCALE_SNATIVEDIGITS = 19u;
		internal const uint LOCALE_IDIGITSUBSTITUTION = 4116u;
		internal const uint LOCALE_SPOSITIVESIGN = 80u;
		/// <summary>
		/// LOCALE_NOUSEROVERRIDE is not a query of its own; it is ORed into another LCType to read
		/// the locale's default value and ignore the user's customizations.
		/// </summary>
		internal const uint LOCALE_NOUSEROVERRIDE = 2147483648u;
		internal const uint LOCALE_SDECIMAL = 14u;
		internal const uint LOCALE_STHOUSAND = 15u;
		internal const uint LOCALE_SLIST = 12u;
		internal const uint LOCALE_SSHORTDATE = 31u;
		internal const uint LOCALE_SLONGDATE = 32u;
		internal const uint LOCALE_STIMEFORMAT = 4099u;
		internal const uint LOCALE_SSHORTTIME = 121u;
		internal const uint LOCALE_IFIRSTDAYOFWEEK = 4108u;
		internal const uint LOCALE_IMEASURE = 13u;
		internal const uint LOCALE_SMONDECIMALSEP = 22u;
		internal const uint LOCALE_SMONTHOUSANDSEP = 23u;
		internal const uint LOCALE_SCURRENCY = 20u;
		internal const uint LOCALE_SNEGATIVESIGN = 81u;
		/// <summary>
		/// LOCALE_SGROUPING and LOCALE_SMONGROUPING return digit-group sizes as a
		/// semicolon-separated string rather than a single number.
		/// </summary>
		internal const uint LOCALE_SGROUPING = 16u;
		internal const uint LOCALE_SMONGROUPING = 24u;
		internal const uint LOCALE_ICURRDIGITS = 25u;
		internal const uint LOCALE_ICURRENCY = 27u;
		internal const uint LOCALE_INEGCURR = 28u;
		internal const uint LOCALE_INEGNUMBER = 4112u;
		internal const uint LOCALE_IFIRSTWEEKOFYEAR = 4109u;
		/// <summary>
		/// LOCALE_S1159 and LOCALE_S2359 return the designators used for morning and afternoon
		/// times in twelve-hour formats.
		/// </summary>
		internal const uint LOCALE_S1159 = 40u;
		internal const uint LOCALE_S2359 = 41u;
		internal const uint LOCALE_SDATE = 29u;
		internal const uint LOCALE_STIME = 30u;
		internal const uint LOCALE_SYEARMONTH = 4102u;
		internal const uint LOCALE_IDATE = 33u;
		internal const uint LOCALE_ITIME = 35u;
		internal const uint LOCALE_ITLZERO = 37u;
		internal const uint LOCALE_ITIMEMARKPOSN = 4101u;

		/// <summary>
		/// The msi.dll imports return their error code as a uint and set no last error.
		/// MsiCloseHandle releases an MSIHANDLE such as the one from MsiOpenPackageEx.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"msi.dll", ExactSpelling = true, EntryPoint = "MsiCloseHandle")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows8.0")]
		internal static extern uint MsiCloseHandle(global::Windows.Win32.System.ApplicationInstallationAndServicing.MSIHANDLE hAny);

		/// <summary>
		/// MsiOpenPackageEx opens a package file so its properties can be read. dwOptions controls
		/// whether the machine's installed state is ignored. The handle written to hProduct is
		/// owned by the caller.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"msi.dll", ExactSpelling = true, EntryPoint = "MsiOpenPackageExW")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows8.0")]
		internal static extern unsafe uint MsiOpenPackageEx(global::Windows.Win32.Foundation.PCWSTR szPackagePath, uint dwOptions, global::Windows.Win32.System.ApplicationInstallationAndServicing.MSIHANDLE* hProduct);

		/// <summary>
		/// pcchValueBuf is in-out and counts characters without the terminator. When the buffer is
		/// too small the call returns ERROR_MORE_DATA and updates the count to the size needed.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"msi.dll", ExactSpelling = true, EntryPoint = "MsiGetProductPropertyW")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows8.0")]
		internal static extern unsafe uint MsiGetProductProperty(global::Windows.Win32.System.ApplicationInstallationAndServicing.MSIHANDLE hProduct, global::Windows.Win32.Foundation.PCWSTR szProperty, global::Windows.Win32.Foundation.PWSTR lpValueBuf, [global::System.Runtime.InteropServices.OptionalAttribute()] uint* pcchValueBuf);

		/// <summary>
		/// SysFreeString releases a BSTR allocated by the system, for example one returned from a
		/// COM call.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"OLEAUT32.dll", ExactSpelling = true, EntryPoint = "SysFreeString")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		internal static extern void SysFreeString(global::Windows.Win32.Foundation.BSTR bstrString);

		/// <summary>
		/// PowerEnumerate is called with Index 0, 1, 2 and so on until it returns
		/// ERROR_NO_MORE_ITEMS. AccessFlags choose whether schemes, subgroups or settings are
		/// listed, and each call writes one GUID to Buffer. BufferSize is in-out, in bytes.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"POWRPROF.dll", ExactSpelling = true, EntryPoint = "PowerEnumerate")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static extern unsafe global::Windows.Win32.Foundation.WIN32_ERROR PowerEnumerate(global::Windows.Win32.System.Registry.HKEY RootPowerKey, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* SchemeGuid, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* SubGroupOfPowerSettingsGuid, global::Windows.Win32.System.Power.POWER_DATA_ACCESSOR AccessFlags, uint Index, [global::System.Runtime.InteropServices.OptionalAttribute()] byte* Buffer, uint* BufferSize);

		/// <summary>
		/// The scheme GUID pointer written through ActivePolicyGuid is allocated by the system and
		/// has to be released with LocalFree.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"POWRPROF.dll", ExactSpelling = true, EntryPoint = "PowerGetActiveScheme")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static extern unsafe global::Windows.Win32.Foundation.WIN32_ERROR PowerGetActiveScheme(global::Windows.Win32.System.Registry.HKEY UserRootPowerKey, global::System.Guid** ActivePolicyGuid);

		/// <summary>
		/// PowerSetActiveScheme makes the given scheme active. Calling it again on the already
		/// active scheme applies changes written to that scheme's values.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"POWRPROF.dll", ExactSpelling = true, EntryPoint = "PowerSetActiveScheme")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static extern unsafe global::Windows.Win32.Foundation.WIN32_ERROR PowerSetActiveScheme(global::Windows.Win32.System.Registry.HKEY UserRootPowerKey, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* SchemeGuid);

		/// <summary>
		/// The friendly name comes back as UTF-16 bytes including the terminator. Calling with a
		/// NULL Buffer writes only the required byte count to BufferSize.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"POWRPROF.dll", ExactSpelling = true, EntryPoint = "PowerReadFriendlyName")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static extern unsafe global::Windows.Win32.Foundation.WIN32_ERROR PowerReadFriendlyName(global::Windows.Win32.System.Registry.HKEY RootPowerKey, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* SchemeGuid, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* SubGroupOfPowerSettingsGuid, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* PowerSettingGuid, [global::System.Runtime.InteropServices.OptionalAttribute()] byte* Buffer, uint* BufferSize);

		/// <summary>
		/// BufferSize is in bytes and includes the terminator. For a five-character name it is (5 +
		/// 1) × 2 = 12.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"POWRPROF.dll", ExactSpelling = true, EntryPoint = "PowerWriteFriendlyName")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static extern unsafe global::Windows.Win32.Foundation.WIN32_ERROR PowerWriteFriendlyName(global::Windows.Win32.System.Registry.HKEY RootPowerKey, global::System.Guid* SchemeGuid, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* SubGroupOfPowerSettingsGuid, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* PowerSettingGuid, byte* Buffer, uint BufferSize);

		/// <summary>
		/// PowerWriteDescription uses the same byte-count rule as PowerWriteFriendlyName but sets
		/// the description instead of the name.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"POWRPROF.dll", ExactSpelling = true, EntryPoint = "PowerWriteDescription")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static extern unsafe global::Windows.Win32.Foundation.WIN32_ERROR PowerWriteDescription(global::Windows.Win32.System.Registry.HKEY RootPowerKey, global::System.Guid* SchemeGuid, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* SubGroupOfPowerSettingsGuid, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* PowerSettingGuid, byte* Buffer, uint BufferSize);

		/// <summary>
		/// The AC value is the one used while on mains power; the DC value is used on battery. Both
		/// are read per scheme, subgroup and setting GUID.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"POWRPROF.dll", ExactSpelling = true, EntryPoint = "PowerReadACValueIndex")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static extern unsafe global::Windows.Win32.Foundation.WIN32_ERROR PowerReadACValueIndex(global::Windows.Win32.System.Registry.HKEY RootPowerKey, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* SchemeGuid, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* SubGroupOfPowerSettingsGuid, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* PowerSettingGuid, uint* AcValueIndex);

		/// <summary>
		/// This import reports its error code as a plain uint; zero still means success, as with
		/// the WIN32_ERROR returns.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"POWRPROF.dll", ExactSpelling = true, EntryPoint = "PowerReadDCValueIndex")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static extern unsafe uint PowerReadDCValueIndex(global::Windows.Win32.System.Registry.HKEY RootPowerKey, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* SchemeGuid, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* SubGroupOfPowerSettingsGuid, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* PowerSettingGuid, uint* DcValueIndex);

		/// <summary>
		/// A value written to the active scheme does not take effect until PowerSetActiveScheme is
		/// called again for that scheme.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"POWRPROF.dll", ExactSpelling = true, EntryPoint = "PowerWriteACValueIndex")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static extern unsafe global::Windows.Win32.Foundation.WIN32_ERROR PowerWriteACValueIndex(global::Windows.Win32.System.Registry.HKEY RootPowerKey, global::System.Guid* SchemeGuid, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* SubGroupOfPowerSettingsGuid, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* PowerSettingGuid, uint AcValueIndex);

		/// <summary>
		/// Like PowerWriteACValueIndex, this sets the battery value; it reports its error code as a
		/// plain uint.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"POWRPROF.dll", ExactSpelling = true, EntryPoint = "PowerWriteDCValueIndex")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static extern unsafe uint PowerWriteDCValueIndex(global::Windows.Win32.System.Registry.HKEY RootPowerKey, global::System.Guid* SchemeGuid, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* SubGroupOfPowerSettingsGuid, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* PowerSettingGuid, uint DcValueIndex);

		/// <summary>
		/// PowerReadValueMin and PowerReadValueMax return the allowed range of a range-type
		/// setting, and values outside that range are rejected when written.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"POWRPROF.dll", ExactSpelling = true, EntryPoint = "PowerReadValueMin")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static extern unsafe global::Windows.Win32.Foundation.WIN32_ERROR PowerReadValueMin(global::Windows.Win32.System.Registry.HKEY RootPowerKey, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* SubGroupOfPowerSettingsGuid, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* PowerSettingGuid, uint* ValueMinimum);

		[global::System.Runtime.InteropServices.DllImportAttribute(@"POWRPROF.dll", ExactSpelling = true, EntryPoint = "PowerReadValueMax")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static extern unsafe global::Windows.Win32.Foundation.WIN32_ERROR PowerReadValueMax(global::Windows.Win32.System.Registry.HKEY RootPowerKey, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* SubGroupOfPowerSettingsGuid, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* PowerSettingGuid, uint* ValueMaximum);

		/// <summary>
		/// PowerReadPossibleFriendlyName reads the display name of one choice of an index-type
		/// setting. PossibleSettingIndex counts from 0, and the Buffer and BufferSize rules match
		/// PowerReadFriendlyName.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"POWRPROF.dll", ExactSpelling = true, EntryPoint = "PowerReadPossibleFriendlyName")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static extern unsafe global::Windows.Win32.Foundation.WIN32_ERROR PowerReadPossibleFriendlyName(global::Windows.Win32.System.Registry.HKEY RootPowerKey, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* SubGroupOfPowerSettingsGuid, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* PowerSettingGuid, uint PossibleSettingIndex, [global::System.Runtime.InteropServices.OptionalAttribute()] byte* Buffer, uint* BufferSize);

		/// <summary>
		/// When *DestinationSchemeGuid is NULL on entry, the function allocates the new scheme's
		/// GUID, and that memory must later be released with LocalFree.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"POWRPROF.dll", ExactSpelling = true, EntryPoint = "PowerDuplicateScheme")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static extern unsafe global::Windows.Win32.Foundation.WIN32_ERROR PowerDuplicateScheme(global::Windows.Win32.System.Registry.HKEY RootPowerKey, global::System.Guid* SourceSchemeGuid, global::System.Guid** DestinationSchemeGuid);

		/// <summary>
		/// PowerDeleteScheme fails while the scheme it is given is the active one.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"POWRPROF.dll", ExactSpelling = true, EntryPoint = "PowerDeleteScheme")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static extern unsafe global::Windows.Win32.Foundation.WIN32_ERROR PowerDeleteScheme(global::Windows.Win32.System.Registry.HKEY RootPowerKey, global::System.Guid* SchemeGuid);

		/// <summary>
		/// PowerRestoreDefaultPowerSchemes resets the power schemes to the system defaults.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"POWRPROF.dll", ExactSpelling = true, EntryPoint = "PowerRestoreDefaultPowerSchemes")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static extern global::Windows.Win32.Foundation.WIN32_ERROR PowerRestoreDefaultPowerSchemes();

		/// <summary>
		/// PowerImportPowerScheme reads a scheme exported to a file. The new scheme's GUID follows
		/// the same allocation rule as PowerDuplicateScheme.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"POWRPROF.dll", ExactSpelling = true, EntryPoint = "PowerImportPowerScheme")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static extern unsafe global::Windows.Win32.Foundation.WIN32_ERROR PowerImportPowerScheme(global::Windows.Win32.System.Registry.HKEY RootPowerKey, global::Windows.Win32.Foundation.PCWSTR ImportFileNamePath, global::System.Guid** DestinationSchemeGuid);

		/// <summary>
		/// GetPwrCapabilities returns a one-byte BOOLEAN rather than a four-byte BOOL, so it has to
		/// be compared with zero rather than with TRUE.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"POWRPROF.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "GetPwrCapabilities")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOLEAN GetPwrCapabilities(global::Windows.Win32.System.Power.SYSTEM_POWER_CAPABILITIES* lpspc);

		/// <summary>
		/// A restore point is opened with BEGIN_SYSTEM_CHANGE and closed with END_SYSTEM_CHANGE.
		/// The closing call and SRRemoveRestorePoint use the sequence number returned in
		/// STATEMGRSTATUS.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"sfc.dll", ExactSpelling = true, EntryPoint = "SRSetRestorePointW")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL SRSetRestorePoint(global::Windows.Win32.System.Restore.RESTOREPOINTINFOW* pRestorePtSpec, global::Windows.Win32.System.Restore.STATEMGRSTATUS* pSMgrStatus);

		/// <summary>
		/// MAX_DESC_W is the length in characters of the description field of RESTOREPOINTINFOW,
		/// terminator included. Longer text has to be cut to fit.
		/// </summary>
		internal const uint MAX_DESC_W = 256u;

		/// <summary>
		/// SHGetPathFromIDList takes no buffer length, so pszPath must hold at least MAX_PATH
		/// characters. It returns FALSE for items that are not file-system paths.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"SHELL32.dll", ExactSpelling = true, EntryPoint = "SHGetPathFromIDListW")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL SHGetPathFromIDList(global::Windows.Win32.UI.Shell.Common.ITEMIDLIST* pidl, global::Windows.Win32.Foundation.PWSTR pszPath);

		/// <summary>
		/// SHCreateStreamOnFileEx reports failure through the HRESULT. grfMode takes STGM flags
		/// that choose the access and create mode of the stream.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"SHLWAPI.dll", ExactSpelling = true, EntryPoint = "SHCreateStreamOnFileEx")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern global::Windows.Win32.Foundation.HRESULT SHCreateStreamOnFileEx(global::Windows.Win32.Foundation.PCWSTR pszFile, uint grfMode, uint dwAttributes, global::Windows.Win32.Foundation.BOOL fCreate, global::Windows.Win32.System.Com.IStream pstmTemplate, out global::Windows.Win32.System.Com.IStream ppstm);

		/// <summary>
		/// SRRemoveRestorePoint removes the restore point whose sequence number SRSetRestorePoint
		/// reported, and returns ERROR_SUCCESS on success.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"SrClient.dll", ExactSpelling = true, EntryPoint = "SRRemoveRestorePoint")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern uint SRRemoveRestorePoint(uint dwRPNum);

		/// <summary>
		/// SendMessageTimeout is the usual way to broadcast WM_SETTINGCHANGE to every top-level
		/// window without hanging on one that does not respond. It returns zero on failure or
		/// timeout.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"USER32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "SendMessageTimeoutW")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		internal static extern unsafe global::Windows.Win32.Foundation.LRESULT SendMessageTimeout(global::Windows.Win32.Foundation.HWND hWnd, uint Msg, global::Windows.Win32.Foundation.WPARAM wParam, global::Windows.Win32.Foundation.LPARAM lParam, global::Windows.Win32.UI.WindowsAndMessaging.SEND_MESSAGE_TIMEOUT_FLAGS fuFlags, uint uTimeout, [global::System.Runtime.InteropServices.OptionalAttribute()] nuint* lpdwResult);

		/// <summary>
		/// SendNotifyMessage waits for windows on the calling thread but returns immediately for
		/// windows owned by other threads.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"USER32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "SendNotifyMessageW")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		internal static extern global::Windows.Win32.Foundation.BOOL SendNotifyMessage(global::Windows.Win32.Foundation.HWND hWnd, uint Msg, global::Windows.Win32.Foundation.WPARAM wParam, global::Windows.Win32.Foundation.LPARAM lParam);

		/// <summary>
		/// PostMessage queues the message and returns without waiting for it to be handled.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"USER32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "PostMessageW")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		internal static extern global::Windows.Win32.Foundation.BOOL PostMessage(global::Windows.Win32.Foundation.HWND hWnd, uint Msg, global::Windows.Win32.Foundation.WPARAM wParam, global::Windows.Win32.Foundation.LPARAM lParam);

		/// <summary>
		/// FindWindow returns a NULL HWND when no top-level window matches the given class and
		/// title.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"USER32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "FindWindowW")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		internal static extern global::Windows.Win32.Foundation.HWND FindWindow(global::Windows.Win32.Foundation.PCWSTR lpClassName, global::Windows.Win32.Foundation.PCWSTR lpWindowName);

		/// <summary>
		/// SetForegroundWindow can be refused by the system depending on which process currently
		/// owns the foreground.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"USER32.dll", ExactSpelling = true, EntryPoint = "SetForegroundWindow")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		internal static extern global::Windows.Win32.Foundation.BOOL SetForegroundWindow(global::Windows.Win32.Foundation.HWND hWnd);

		/// <summary>
		/// ShowWindow's result is the window's previous visibility, not a success flag.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"USER32.dll", ExactSpelling = true, EntryPoint = "ShowWindow")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		internal static extern global::Windows.Win32.Foundation.BOOL ShowWindow(global::Windows.Win32.Foundation.HWND hWnd, global::Windows.Win32.UI.WindowsAndMessaging.SHOW_WINDOW_CMD nCmdShow);

		/// <summary>
		/// IsIconic is nonzero when the window is minimized, which typically decides whether the
		/// window is restored before it is brought forward.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"USER32.dll", ExactSpelling = true, EntryPoint = "IsIconic")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		internal static extern global::Windows.Win32.Foundation.BOOL IsIconic(global::Windows.Win32.Foundation.HWND hWnd);

		/// <summary>
		/// fWinIni chooses whether the change is saved to the user profile and whether
		/// WM_SETTINGCHANGE is broadcast afterwards.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"USER32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "SystemParametersInfoW")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL SystemParametersInfo(global::Windows.Win32.UI.WindowsAndMessaging.SYSTEM_PARAMETERS_INFO_ACTION uiAction, uint uiParam, [global::System.Runtime.InteropServices.OptionalAttribute()] void* pvParam, global::Windows.Win32.UI.WindowsAndMessaging.SYSTEM_PARAMETERS_INFO_UPDATE_FLAGS fWinIni);

		/// <summary>
		/// WM_SETTINGCHANGE, WM_SYSCOLORCHANGE and WM_THEMECHANGED are message ids broadcast
		/// through the send and post calls above so that running windows pick up changed settings,
		/// colors or themes.
		/// </summary>
		internal const uint WM_SETTINGCHANGE = 26u;
		internal const uint WM_SYSCOLORCHANGE = 21u;
		internal const uint WM_THEMECHANGED = 794u;

		/// <summary>
		/// The high-order bit of the result is set while the key is down, and the low-order bit
		/// reflects its toggle state, such as Caps Lock.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"USER32.dll", ExactSpelling = true, EntryPoint = "GetKeyState")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		internal static extern short GetKeyState(int nVirtKey);

		/// <summary>
		/// SendInput returns how many events were inserted; zero means input was blocked. cbSize
		/// must equal the size of the INPUT structure.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"USER32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "SendInput")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		internal static extern unsafe uint SendInput(uint cInputs, global::Windows.Win32.UI.Input.KeyboardAndMouse.INPUT* pInputs, int cbSize);

		/// <summary>
		/// SetSysColors changes only the current session and is not saved. cElements is the number
		/// of entries in both arrays.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"USER32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "SetSysColors")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL SetSysColors(int cElements, int* lpaElements, global::Windows.Win32.Foundation.COLORREF* lpaRgbValues);

		/// <summary>
		/// The block is written through lpEnvironment and must later be freed with
		/// DestroyEnvironmentBlock. It is a Unicode block, so CREATE_UNICODE_ENVIRONMENT is needed
		/// when it is handed to process creation.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"USERENV.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "CreateEnvironmentBlock")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL CreateEnvironmentBlock(void** lpEnvironment, global::Windows.Win32.Foundation.HANDLE hToken, global::Windows.Win32.Foundation.BOOL bInherit);

		/// <summary>
		/// DestroyEnvironmentBlock frees a block created by CreateEnvironmentBlock and must not be
		/// used on any other memory.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"USERENV.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "DestroyEnvironmentBlock")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL DestroyEnvironmentBlock(void* lpEnvironment);

		/// <summary>
		/// The VirtDisk calls return a WIN32_ERROR directly. The handle written to Handle belongs
		/// to the caller and is closed with CloseHandle.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"VirtDisk.dll", ExactSpelling = true, EntryPoint = "OpenVirtualDisk")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.1")]
		internal static extern unsafe global::Windows.Win32.Foundation.WIN32_ERROR OpenVirtualDisk(global::Windows.Win32.Storage.Vhd.VIRTUAL_STORAGE_TYPE* VirtualStorageType, global::Windows.Win32.Foundation.PCWSTR Path, global::Windows.Win32.Storage.Vhd.VIRTUAL_DISK_ACCESS_MASK VirtualDiskAccessMask, global::Windows.Win32.Storage.Vhd.OPEN_VIRTUAL_DISK_FLAG Flags, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Storage.Vhd.OPEN_VIRTUAL_DISK_PARAMETERS* Parameters, global::Windows.Win32.Foundation.HANDLE* Handle);

		/// <summary>
		/// An ISO image can only be attached read-only. The disk stays attached only as long as its
		/// handle stays open, unless a permanent-lifetime flag is passed.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"VirtDisk.dll", ExactSpelling = true, EntryPoint = "AttachVirtualDisk")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.1")]
		internal static extern unsafe global::Windows.Win32.Foundation.WIN32_ERROR AttachVirtualDisk(global::Windows.Win32.Foundation.HANDLE VirtualDiskHandle, global::Windows.Win32.Security.PSECURITY_DESCRIPTOR SecurityDescriptor, global::Windows.Win32.Storage.Vhd.ATTACH_VIRTUAL_DISK_FLAG Flags, uint ProviderSpecificFlags, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Storage.Vhd.ATTACH_VIRTUAL_DISK_PARAMETERS* Parameters, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Threading.NativeOverlapped* Overlapped);

		/// <summary>
		/// DiskPathSizeInBytes is in-out and counts bytes, not characters. The path written is the
		/// physical drive path of the attached disk.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"VirtDisk.dll", ExactSpelling = true, EntryPoint = "GetVirtualDiskPhysicalPath")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.1")]
		internal static extern unsafe global::Windows.Win32.Foundation.WIN32_ERROR GetVirtualDiskPhysicalPath(global::Windows.Win32.Foundation.HANDLE VirtualDiskHandle, uint* DiskPathSizeInBytes, global::Windows.Win32.Foundation.PWSTR DiskPath);

		/// <summary>
		/// WinVerifyTrust returns 0 when the file is trusted and an error code otherwise. A verify
		/// call made with a state action must be followed by a second call with the close action to
		/// release its state.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"WINTRUST.dll", ExactSpelling = true, EntryPoint = "WinVerifyTrust")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static extern unsafe int WinVerifyTrust(global::Windows.Win32.Foundation.HWND hwnd, global::System.Guid* pgActionID, void* pWVTData);

		/// <summary>
		/// WINTRUST_ACTION_GENERIC_VERIFY_V2 is the action GUID passed to WinVerifyTrust for its
		/// generic signature verification policy.
		/// </summary>
		internal static readonly global::System.Guid WINTRUST_ACTION_GENERIC_VERIFY_V2 = new global::System.Guid( /* {00AAC56B-CD44-11d0-8CC2-00C04FC295EE} */ 0xaac56b, 0xcd44, 0x11d0, 0x8c, 0xc2, 0x0, 0xc0, 0x4f, 0xc2, 0x95, 0xee);

		/// <summary>
		/// The buffer written through ppBuffer is allocated by the system and must be released with
		/// WTSFreeMemory. pBytesReturned gives its size in bytes.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"WTSAPI32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "WTSQuerySessionInformationW")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static extern unsafe global::Windows.Win32.Foundation.BOOL WTSQuerySessionInformation(global::Windows.Win32.Foundation.HANDLE hServer, uint SessionId, global::Windows.Win32.System.RemoteDesktop.WTS_INFO_CLASS WTSInfoClass, global::Windows.Win32.Foundation.PWSTR* ppBuffer, uint* pBytesReturned);

		/// <summary>
		/// WTSFreeMemory frees only memory returned by the WTS functions.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImportAttribute(@"WTSAPI32.dll", ExactSpelling = true, EntryPoint = "WTSFreeMemory")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPathsAttribute(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static extern unsafe void WTSFreeMemory(void* pMemory);

		/// <summary>
		/// OverloadResolutionPriority(1) makes the compiler choose this overload over the extern
		/// when an argument, such as a null literal, fits both. Fixed on a null string yields a
		/// NULL pointer, so passing null for lpSystemName looks up the privilege on the local
		/// system.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.BOOL LookupPrivilegeValue(string lpSystemName, string lpName, out global::Windows.Win32.Foundation.LUID lpLuid)
		{
			fixed (global::Windows.Win32.Foundation.LUID* pLpLuid = &lpLuid)
				fixed (char* pLpName = lpName)
					fixed (char* pLpSystemName = lpSystemName)
										return LookupPrivilegeValue((global::Windows.Win32.Foundation.PCWSTR)pLpSystemName, (global::Windows.Win32.Foundation.PCWSTR)pLpName, pLpLuid);
		}

		/// <summary>
		/// The overloads that take a SafeHandle all follow the same pattern: a reference added with
		/// DangerousAddRef keeps the handle from being closed while the native call runs, and the
		/// finally block drops that reference.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.BOOL AdjustTokenPrivileges(global::System.Runtime.InteropServices.SafeHandle TokenHandle, global::Windows.Win32.Foundation.BOOL DisableAllPrivileges, global::Windows.Win32.Security.TOKEN_PRIVILEGES* NewState, uint BufferLength, global::Windows.Win32.Security.TOKEN_PRIVILEGES* PreviousState, uint* ReturnLength)
		{
			// The flag becomes true only once DangerousAddRef has succeeded. If DangerousAddRef
			// throws because the handle is already closed, the flag stays false and the finally
			// block releases nothing.
			bool tokenHandleAddRef = false;
			try
			{
				global::Windows.Win32.Foundation.HANDLE tokenHandle;
				// A null SafeHandle throws ArgumentNullException instead of being passed as a NULL
				// handle, because the call has no meaning without a token.
				if (TokenHandle is not null)
				{
					TokenHandle.DangerousAddRef(ref tokenHandleAddRef);
					tokenHandle = (global::Windows.Win32.Foundation.HANDLE)TokenHandle.DangerousGetHandle();
				} else
				{
					throw new global::System.ArgumentNullException(nameof(TokenHandle));
				}
				// The raw handle is used only inside the try block, while the added reference
				// keeps it from being closed.
				return AdjustTokenPrivileges(tokenHandle, DisableAllPrivileges, NewState, BufferLength, PreviousState, ReturnLength);
			}
			finally
			{
				if (tokenHandleAddRef)
					TokenHandle.DangerousRelease();
			}
		}

		/// <summary>
		/// The two strings are pinned before the handle reference is taken, so an exception on a
		/// null hKey unwinds through the fixed blocks and the finally block with the flag still
		/// false.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.WIN32_ERROR RegLoadKey(global::System.Runtime.InteropServices.SafeHandle hKey, string lpSubKey, string lpFile)
		{
			bool hKeyAddRef = false;
			try
			{
				fixed (char* pLpFile = lpFile)
					fixed (char* pLpSubKey = lpSubKey)
					{
						global::Windows.Win32.System.Registry.HKEY hKeyLocal;
						if (hKey is not null)
						{
							hKey.DangerousAddRef(ref hKeyAddRef);
							hKeyLocal = (global::Windows.Win32.System.Registry.HKEY)hKey.DangerousGetHandle();
						} else
						{
							throw new global::System.ArgumentNullException(nameof(hKey));
						}
						return RegLoadKey(hKeyLocal, (global::Windows.Win32.Foundation.PCWSTR)pLpSubKey, (global::Windows.Win32.Foundation.PCWSTR)pLpFile);
					}
			}
			finally
			{
				if (hKeyAddRef)
					hKey.DangerousRelease();
			}
		}

		/// <summary>
		/// RegUnLoadKey follows the same order as RegLoadKey: strings pinned first, then a
		/// reference added on hKey, then the call, then the release in finally.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.WIN32_ERROR RegUnLoadKey(global::System.Runtime.InteropServices.SafeHandle hKey, string lpSubKey)
		{
			bool hKeyAddRef = false;
			try
			{
				fixed (char* pLpSubKey = lpSubKey)
				{
					global::Windows.Win32.System.Registry.HKEY hKeyLocal;
					if (hKey is not null)
					{
						hKey.DangerousAddRef(ref hKeyAddRef);
						hKeyLocal = (global::Windows.Win32.System.Registry.HKEY)hKey.DangerousGetHandle();
					} else
					{
						throw new global::System.ArgumentNullException(nameof(hKey));
					}
					return RegUnLoadKey(hKeyLocal, (global::Windows.Win32.Foundation.PCWSTR)pLpSubKey);
				}
			}
			finally
			{
				if (hKeyAddRef)
					hKey.DangerousRelease();
			}
		}

		/// <summary>
		/// The token handle comes back inside a SafeFileHandle with ownsHandle true, so disposing
		/// the wrapper closes the token with CloseHandle.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.BOOL OpenProcessToken(global::System.Runtime.InteropServices.SafeHandle ProcessHandle, global::Windows.Win32.Security.TOKEN_ACCESS_MASK DesiredAccess, out global::Microsoft.Win32.SafeHandles.SafeFileHandle TokenHandle)
		{
			bool processHandleAddRef = false;
			try
			{
				global::Windows.Win32.Foundation.HANDLE processHandle;
				if (ProcessHandle is not null)
				{
					ProcessHandle.DangerousAddRef(ref processHandleAddRef);
					processHandle = (global::Windows.Win32.Foundation.HANDLE)ProcessHandle.DangerousGetHandle();
				} else
				{
					throw new global::System.ArgumentNullException(nameof(ProcessHandle));
				}
				global::Windows.Win32.Foundation.HANDLE tokenHandleLocal;
				var __result = OpenProcessToken(processHandle, DesiredAccess, &tokenHandleLocal);
				// The wrapper is created whatever the result, so the caller must check the BOOL
				// before using TokenHandle.
				TokenHandle = new global::Microsoft.Win32.SafeHandles.SafeFileHandle((nint)tokenHandleLocal, true);
				return __result;
			}
			finally
			{
				if (processHandleAddRef)
					ProcessHandle.DangerousRelease();
			}
		}

		/// <summary>
		/// ReturnLength is pinned so the native call can write the byte count straight into the
		/// caller's variable. This lets the usual two-call sizing work with an out parameter.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.BOOL GetTokenInformation(global::System.Runtime.InteropServices.SafeHandle TokenHandle, global::Windows.Win32.Security.TOKEN_INFORMATION_CLASS TokenInformationClass, [global::System.Runtime.InteropServices.OptionalAttribute()] void* TokenInformation, uint TokenInformationLength, out uint ReturnLength)
		{
			bool tokenHandleAddRef = false;
			try
			{
				fixed (uint* pReturnLength = &ReturnLength)
				{
					global::Windows.Win32.Foundation.HANDLE tokenHandle;
					if (TokenHandle is not null)
					{
						TokenHandle.DangerousAddRef(ref tokenHandleAddRef);
						tokenHandle = (global::Windows.Win32.Foundation.HANDLE)TokenHandle.DangerousGetHandle();
					} else
					{
						throw new global::System.ArgumentNullException(nameof(TokenHandle));
					}
					return GetTokenInformation(tokenHandle, TokenInformationClass, TokenInformation, TokenInformationLength, pReturnLength);
				}
			}
			finally
			{
				if (tokenHandleAddRef)
					TokenHandle.DangerousRelease();
			}
		}

		/// <summary>
		/// Every reference and string parameter stays pinned for the whole call, and the token
		/// keeps its added reference until the finally block runs.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.BOOL CreateProcessWithToken(global::System.Runtime.InteropServices.SafeHandle hToken, global::Windows.Win32.System.Threading.CREATE_PROCESS_LOGON_FLAGS dwLogonFlags, string lpApplicationName, ref global::System.Span<char> lpCommandLine, global::Windows.Win32.System.Threading.PROCESS_CREATION_FLAGS dwCreationFlags, [global::System.Runtime.InteropServices.OptionalAttribute()] void* lpEnvironment, string lpCurrentDirectory, in global::Windows.Win32.System.Threading.STARTUPINFOW lpStartupInfo, out global::Windows.Win32.System.Threading.PROCESS_INFORMATION lpProcessInformation)
		{
			bool hTokenAddRef = false;
			// The check runs before the try block, so a failure here never leaves a handle
			// reference held. A default (null) span skips the check; any other span, even an empty
			// one, must contain a '\0' or an ArgumentException is thrown. For example, "cmd /c
			// ver" followed by a '\0' passes, while the same text without it throws.
			if ((lpCommandLine != null) && (global::System.MemoryExtensions.LastIndexOf(lpCommandLine, '\0') == -1)) { throw new global::System.ArgumentException("Required null terminator missing.", nameof(lpCommandLine)); }
			try
			{
				fixed (global::Windows.Win32.System.Threading.PROCESS_INFORMATION* pLpProcessInformation = &lpProcessInformation)
					fixed (global::Windows.Win32.System.Threading.STARTUPINFOW* pLpStartupInfo = &lpStartupInfo)
						fixed (char* pLpCurrentDirectory = lpCurrentDirectory)
							fixed (char*  pLpCommandLine = &lpCommandLine.GetPinnableReference())
								fixed (char* pLpApplicationName = lpApplicationName)
								{
									global::Windows.Win32.Foundation.HANDLE hTokenLocal;
									if (hToken is not null)
									{
										hToken.DangerousAddRef(ref hTokenAddRef);
										hTokenLocal = (global::Windows.Win32.Foundation.HANDLE)hToken.DangerousGetHandle();
									} else
									{
										throw new global::System.ArgumentNullException(nameof(hToken));
									}
									// The command line is passed as a writable PWSTR because the
									// native function may change the buffer in place.
									global::Windows.Win32.Foundation.PWSTR  lpCommandLineLocal = (global::Windows.Win32.Foundation.PWSTR)pLpCommandLine;
									var __result =  CreateProcessWithToken(hTokenLocal, dwLogonFlags, (global::Windows.Win32.Foundation.PCWSTR)pLpApplicationName, lpCommandLineLocal, dwCreationFlags, lpEnvironment, (global::Windows.Win32.Foundation.PCWSTR)pLpCurrentDirectory, pLpStartupInfo, pLpProcessInformation);
									// After the call, the span is trimmed to the characters before
									// the first terminator. For example, a 20-element span holding
									// "cmd /c ver" and then terminators is sliced to length 10.
									lpCommandLine = lpCommandLine.Slice(0, lpCommandLineLocal.Length);
									return __result;
								}
			}
			finally
			{
				if (hTokenAddRef)
					hToken.DangerousRelease();
			}
		}

		/// <summary>
		/// The returned handle is wrapped with ownsHandle true, so disposing it calls
		/// CloseServiceHandle. A failed open yields a wrapper around a NULL handle rather than an
		/// exception.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.CloseServiceHandleSafeHandle OpenSCManager(string lpMachineName, string lpDatabaseName, uint dwDesiredAccess)
		{
			fixed (char* pLpDatabaseName = lpDatabaseName)
				fixed (char* pLpMachineName = lpMachineName)
					return new global::Windows.Win32.CloseServiceHandleSafeHandle((nint)OpenSCManager((global::Windows.Win32.Foundation.PCWSTR)pLpMachineName, (global::Windows.Win32.Foundation.PCWSTR)pLpDatabaseName, dwDesiredAccess), true);
		}

		/// <summary>
		/// The service handle is wrapped with ownsHandle true, like the manager handle. The manager
		/// handle keeps its added reference only for the duration of this call.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.CloseServiceHandleSafeHandle OpenService(global::System.Runtime.InteropServices.SafeHandle hSCManager, string lpServiceName, uint dwDesiredAccess)
		{
			bool hSCManagerAddRef = false;
			try
			{
				fixed (char* pLpServiceName = lpServiceName)
				{
					global::Windows.Win32.System.Services.SC_HANDLE hSCManagerLocal;
					if (hSCManager is not null)
					{
						hSCManager.DangerousAddRef(ref hSCManagerAddRef);
						hSCManagerLocal = (global::Windows.Win32.System.Services.SC_HANDLE)hSCManager.DangerousGetHandle();
					} else
					{
						throw new global::System.ArgumentNullException(nameof(hSCManager));
					}
					return new global::Windows.Win32.CloseServiceHandleSafeHandle((nint)OpenService(hSCManagerLocal, (global::Windows.Win32.Foundation.PCWSTR)pLpServiceName, dwDesiredAccess), true);
				}
			}
			finally
			{
				if (hSCManagerAddRef)
					hSCManager.DangerousRelease();
			}
		}

		/// <summary>
		/// lpServiceStatus is pinned and written directly by the native call, so it holds the
		/// service's last reported status even when the call returns FALSE.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.BOOL ControlService(global::System.Runtime.InteropServices.SafeHandle hService, uint dwControl, out global::Windows.Win32.System.Services.SERVICE_STATUS lpServiceStatus)
		{
			bool hServiceAddRef = false;
			try
			{
				fixed (global::Windows.Win32.System.Services.SERVICE_STATUS* pLpServiceStatus = &lpServiceStatus)
				{
					global::Windows.Win32.System.Services.SC_HANDLE hServiceLocal;
					if (hService is not null)
					{
						hService.DangerousAddRef(ref hServiceAddRef);
						hServiceLocal = (global::Windows.Win32.System.Services.SC_HANDLE)hService.DangerousGetHandle();
					} else
					{
						throw new global::System.ArgumentNullException(nameof(hService));
					}
					return ControlService(hServiceLocal, dwControl, pLpServiceStatus);
				}
			}
			finally
			{
				if (hServiceAddRef)
					hService.DangerousRelease();
			}
		}

		/// <summary>
		/// Six strings are pinned, and a null string reaches the native call as a NULL pointer,
		/// which means "leave unchanged". lpdwTagId stays a raw pointer and may be NULL.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.BOOL ChangeServiceConfig(global::System.Runtime.InteropServices.SafeHandle hService, global::Windows.Win32.System.Services.ENUM_SERVICE_TYPE dwServiceType, global::Windows.Win32.System.Services.SERVICE_START_TYPE dwStartType, global::Windows.Win32.System.Services.SERVICE_ERROR dwErrorControl, string lpBinaryPathName, string lpLoadOrderGroup, uint* lpdwTagId, string lpDependencies, string lpServiceStartName, string lpPassword, string lpDisplayName)
		{
			bool hServiceAddRef = false;
			try
			{
				fixed (char* pLpDisplayName = lpDisplayName)
					fixed (char* pLpPassword = lpPassword)
						fixed (char* pLpServiceStartName = lpServiceStartName)
							fixed (char* pLpDependencies = lpDependencies)
								fixed (char* pLpLoadOrderGroup = lpLoadOrderGroup)
									fixed (char* pLpBinaryPathName = lpBinaryPathName)
									{
										global::Windows.Win32.System.Services.SC_HANDLE hServiceLocal;
										if (hService is not null)
										{
											hService.DangerousAddRef(ref hServiceAddRef);
											hServiceLocal = (global::Windows.Win32.System.Services.SC_HANDLE)hService.DangerousGetHandle();
										} else
										{
											throw new global::System.ArgumentNullException(nameof(hService));
										}
										return ChangeServiceConfig(hServiceLocal, dwServiceType, dwStartType, dwErrorControl, (global::Windows.Win32.Foundation.PCWSTR)pLpBinaryPathName, (global::Windows.Win32.Foundation.PCWSTR)pLpLoadOrderGroup, lpdwTagId, (global::Windows.Win32.Foundation.PCWSTR)pLpDependencies, (global::Windows.Win32.Foundation.PCWSTR)pLpServiceStartName, (global::Windows.Win32.Foundation.PCWSTR)pLpPassword, (global::Windows.Win32.Foundation.PCWSTR)pLpDisplayName);
									}
			}
			finally
			{
				if (hServiceAddRef)
					hService.DangerousRelease();
			}
		}

		/// <summary>
		/// pcbData is passed by ref because it is read as the buffer size and written back with the
		/// bytes used or needed. For example, calling first with pvData NULL and pcbData 0 leaves
		/// the required size in pcbData for the second call.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.BOOL CryptMsgGetParam(void* hCryptMsg, uint dwParamType, uint dwIndex, void* pvData, ref uint pcbData)
		{
			fixed (uint* pPcbData = &pcbData)
				return CryptMsgGetParam(hCryptMsg, dwParamType, dwIndex, pvData, pPcbData);
		}

		/// <summary>
		/// Pinning the out struct lets the native call fill it in place, with no copy back
		/// afterwards.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.BOOL GetSystemPowerStatus(out global::Windows.Win32.System.Power.SYSTEM_POWER_STATUS lpSystemPowerStatus)
		{
			fixed (global::Windows.Win32.System.Power.SYSTEM_POWER_STATUS* pLpSystemPowerStatus = &lpSystemPowerStatus)
				return GetSystemPowerStatus(pLpSystemPowerStatus);
		}

		/// <summary>
		/// This calls LocalFree right away and wraps the value it returns in an owning
		/// LocalFreeSafeHandle. LocalFree returns NULL when it succeeds.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static global::Windows.Win32.LocalFreeSafeHandle LocalFree_SafeHandle(global::Windows.Win32.Foundation.HLOCAL hMem)
		{
			return new global::Windows.Win32.LocalFreeSafeHandle((nint)LocalFree(hMem), true);
		}

		/// <summary>
		/// FirmwareType is passed by ref and filled in place by the native call.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows8.0")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.BOOL GetFirmwareType(ref global::Windows.Win32.System.SystemInformation.FIRMWARE_TYPE FirmwareType)
		{
			fixed (global::Windows.Win32.System.SystemInformation.FIRMWARE_TYPE* pFirmwareType = &FirmwareType)
				return GetFirmwareType(pFirmwareType);
		}

		/// <summary>
		/// The name and GUID strings are pinned as null-terminated UTF-16. pBuffer and nSize go
		/// through unchanged, and nSize is in bytes.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows8.0")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe uint GetFirmwareEnvironmentVariableEx(string lpName, string lpGuid, void* pBuffer, uint nSize, uint* pdwAttribubutes)
		{
			fixed (char* pLpGuid = lpGuid)
				fixed (char* pLpName = lpName)
					return GetFirmwareEnvironmentVariableEx((global::Windows.Win32.Foundation.PCWSTR)pLpName, (global::Windows.Win32.Foundation.PCWSTR)pLpGuid, pBuffer, nSize, pdwAttribubutes);
		}

		/// <summary>
		/// ownsHandle is false, so disposing the wrapper never tries to close the process
		/// pseudo-handle. This lets it be passed to overloads that expect a SafeHandle.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static global::Microsoft.Win32.SafeHandles.SafeFileHandle GetCurrentProcess_SafeHandle()
		{
			return new global::Microsoft.Win32.SafeHandles.SafeFileHandle((nint)GetCurrentProcess(), false);
		}

		/// <summary>
		/// The span's length in characters is passed as cchBufferLength. A 50-character span, for
		/// example, is reported to the native function as 50.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static unsafe global::Windows.Win32.Foundation.BOOL GetVolumeNameForVolumeMountPoint(string lpszVolumeMountPoint, global::System.Span<char> lpszVolumeName)
		{
			fixed (char* pLpszVolumeName = &lpszVolumeName.GetPinnableReference())
				fixed (char* pLpszVolumeMountPoint = lpszVolumeMountPoint)
					return GetVolumeNameForVolumeMountPoint((global::Windows.Win32.Foundation.PCWSTR)pLpszVolumeMountPoint, (global::Windows.Win32.Foundation.PWSTR)pLpszVolumeName, (uint)lpszVolumeName.Length);
		}

		/// <summary>
		/// hInput and hOutput each track their added reference with their own flag. If hOutput is
		/// null after hInput was referenced, hInput is still released in the finally block.
		/// </summary>
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.HRESULT CreatePseudoConsole(global::Windows.Win32.System.Console.COORD size, global::System.Runtime.InteropServices.SafeHandle hInput, global::System.Runtime.InteropServices.SafeHandle hOutput, uint dwFlags, out global::Windows.Win32.ClosePseudoConsoleSafeHandle phPC)
		{
			bool hInputAddRef = false;
			bool hOutputAddRef = false;
			try
			{
				global::Windows.Win32.Foundation.HANDLE hInputLocal;
				if (hInput is not null)
				{
					hInput.DangerousAddRef(ref hInputAddRef);
					hInputLocal = (global::Windows.Win32.Foundation.HANDLE)hInput.DangerousGetHandle();
				} else
				{
					throw new global::System.ArgumentNullException(nameof(hInput));
				}
				global::Windows.Win32.Foundation.HANDLE hOutputLocal;
				if (hOutput is not null)
				{
					hOutput.DangerousAddRef(ref hOutputAddRef);
					hOutputLocal = (global::Windows.Win32.Foundation.HANDLE)hOutput.DangerousGetHandle();
				} else
				{
					throw new global::System.ArgumentNullException(nameof(hOutput));
				}
				global::Windows.Win32.System.Console.HPCON phPCLocal;
				// The HPCON is written to a local first and then wrapped, because an out parameter
				// cannot be handed to native code as a pointer until it has been assigned.
				var __result = CreatePseudoConsole(size, hInputLocal, hOutputLocal, dwFlags, &phPCLocal);
				// ClosePseudoConsoleSafeHandle owns the HPCON, so disposing it closes the pseudo
				// console. The wrapper is created even when the HRESULT reports failure.
				phPC = new global::Windows.Win32.ClosePseudoConsoleSafeHandle((nint)phPCLocal, true);
				return __result;
			}
			finally
			{
				// Each release is conditional on its own flag, so only the handles that were
				// actually referenced are released.
				if (hInputAddRef)
					hInput.DangerousRelease();
				if (hOutputAddRef)
					hOutput.DangerousRelease();
			}
		}

		/// <summary>
		/// dwFlags is reserved and always passed as 0. In the sizing call, pass a default list and
		/// lpSize 0; lpSize comes back with the byte count to allocate for the second call.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static unsafe global::Windows.Win32.Foundation.BOOL InitializeProcThreadAttributeList(global::Windows.Win32.System.Threading.LPPROC_THREAD_ATTRIBUTE_LIST lpAttributeList, uint dwAttributeCount, ref nuint lpSize)
		{
			fixed (nuint* pLpSize = &lpSize)
				return InitializeProcThreadAttributeList(lpAttributeList, dwAttributeCount, (uint)0, pLpSize);
		}

		/// <summary>
		/// The process handle keeps its added reference for the call, and the exit code is written
		/// straight into lpExitCode.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.BOOL GetExitCodeProcess(global::System.Runtime.InteropServices.SafeHandle hProcess, out uint lpExitCode)
		{
			bool hProcessAddRef = false;
			try
			{
				fixed (uint* pLpExitCode = &lpExitCode)
				{
					global::Windows.Win32.Foundation.HANDLE hProcessLocal;
					if (hProcess is not null)
					{
						hProcess.DangerousAddRef(ref hProcessAddRef);
						hProcessLocal = (global::Windows.Win32.Foundation.HANDLE)hProcess.DangerousGetHandle();
					} else
					{
						throw new global::System.ArgumentNullException(nameof(hProcess));
					}
					return GetExitCodeProcess(hProcessLocal, pLpExitCode);
				}
			}
			finally
			{
				if (hProcessAddRef)
					hProcess.DangerousRelease();
			}
		}

		/// <summary>
		/// Passing INFINITE as dwMilliseconds blocks until the handle is signaled. The reference
		/// added to hHandle is held for the entire wait.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.WAIT_EVENT WaitForSingleObject(global::System.Runtime.InteropServices.SafeHandle hHandle, uint dwMilliseconds)
		{
			bool hHandleAddRef = false;
			try
			{
				global::Windows.Win32.Foundation.HANDLE hHandleLocal;
				if (hHandle is not null)
				{
					hHandle.DangerousAddRef(ref hHandleAddRef);
					hHandleLocal = (global::Windows.Win32.Foundation.HANDLE)hHandle.DangerousGetHandle();
				} else
				{
					throw new global::System.ArgumentNullException(nameof(hHandle));
				}
				return WaitForSingleObject(hHandleLocal, dwMilliseconds);
			}
			finally
			{
				if (hHandleAddRef)
					hHandle.DangerousRelease();
			}
		}

		/// <summary>
		/// pSessionId is pinned so the native call can write the session id directly into it.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.BOOL ProcessIdToSessionId(uint dwProcessId, out uint pSessionId)
		{
			fixed (uint* pPSessionId = &pSessionId)
				return ProcessIdToSessionId(dwProcessId, pPSessionId);
		}

		/// <summary>
		/// The handle keeps its added reference while its flags change. dwMask selects the bits to
		/// change and dwFlags gives their new values.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.BOOL SetHandleInformation(global::System.Runtime.InteropServices.SafeHandle hObject, uint dwMask, global::Windows.Win32.Foundation.HANDLE_FLAGS dwFlags)
		{
			bool hObjectAddRef = false;
			try
			{
				global::Windows.Win32.Foundation.HANDLE hObjectLocal;
				if (hObject is not null)
				{
					hObject.DangerousAddRef(ref hObjectAddRef);
					hObjectLocal = (global::Windows.Win32.Foundation.HANDLE)hObject.DangerousGetHandle();
				} else
				{
					throw new global::System.ArgumentNullException(nameof(hObject));
				}
				return SetHandleInformation(hObjectLocal, dwMask, dwFlags);
			}
			finally
			{
				if (hObjectAddRef)
					hObject.DangerousRelease();
			}
		}

		/// <summary>
		/// This overload accepts the SafeHandle form, such as the FindVolumeCloseSafeHandle
		/// returned by FindFirstVolume. It ends the search handle but leaves the wrapper itself
		/// undisposed.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.BOOL FindVolumeClose(global::System.Runtime.InteropServices.SafeHandle hFindVolume)
		{
			bool hFindVolumeAddRef = false;
			try
			{
				global::Windows.Win32.Foundation.HANDLE hFindVolumeLocal;
				if (hFindVolume is not null)
				{
					hFindVolume.DangerousAddRef(ref hFindVolumeAddRef);
					hFindVolumeLocal = (global::Windows.Win32.Foundation.HANDLE)hFindVolume.DangerousGetHandle();
				} else
				{
					throw new global::System.ArgumentNullException(nameof(hFindVolume));
				}
				return FindVolumeClose(hFindVolumeLocal);
			}
			finally
			{
				if (hFindVolumeAddRef)
					hFindVolume.DangerousRelease();
			}
		}

		/// <summary>
		/// The buffer's length in characters is passed as the size limit. The returned search
		/// handle is wrapped so that disposing it calls FindVolumeClose.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static unsafe global::Windows.Win32.FindVolumeCloseSafeHandle FindFirstVolume(global::System.Span<char> lpszVolumeName)
		{
			fixed (char* pLpszVolumeName = &lpszVolumeName.GetPinnableReference())
				return new global::Windows.Win32.FindVolumeCloseSafeHandle((nint)FindFirstVolume((global::Windows.Win32.Foundation.PWSTR)pLpszVolumeName, (uint)lpszVolumeName.Length), true);
		}

		/// <summary>
		/// This overload takes a raw HANDLE rather than the SafeHandle, so the caller must keep the
		/// search wrapper alive and undisposed across the whole loop.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		internal static unsafe global::Windows.Win32.Foundation.BOOL FindNextVolume(global::Windows.Win32.Foundation.HANDLE hFindVolume, global::System.Span<char> lpszVolumeName)
		{
			fixed (char* pLpszVolumeName = &lpszVolumeName.GetPinnableReference())
				return FindNextVolume(hFindVolume, (global::Windows.Win32.Foundation.PWSTR)pLpszVolumeName, (uint)lpszVolumeName.Length);
		}

		/// <summary>
		/// The device handle is referenced only around the call. The buffers stay raw pointers, and
		/// their sizes are given in bytes by the caller.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.BOOL DeviceIoControl(global::System.Runtime.InteropServices.SafeHandle hDevice, uint dwIoControlCode, [global::System.Runtime.InteropServices.OptionalAttribute()] void* lpInBuffer, uint nInBufferSize, [global::System.Runtime.InteropServices.OptionalAttribute()] void* lpOutBuffer, uint nOutBufferSize, [global::System.Runtime.InteropServices.OptionalAttribute()] uint* lpBytesReturned, [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Threading.NativeOverlapped* lpOverlapped)
		{
			bool hDeviceAddRef = false;
			try
			{
				global::Windows.Win32.Foundation.HANDLE hDeviceLocal;
				if (hDevice is not null)
				{
					hDevice.DangerousAddRef(ref hDeviceAddRef);
					hDeviceLocal = (global::Windows.Win32.Foundation.HANDLE)hDevice.DangerousGetHandle();
				} else
				{
					throw new global::System.ArgumentNullException(nameof(hDevice));
				}
				return DeviceIoControl(hDeviceLocal, dwIoControlCode, lpInBuffer, nInBufferSize, lpOutBuffer, nOutBufferSize, lpBytesReturned, lpOverlapped);
			}
			finally
			{
				if (hDeviceAddRef)
					hDevice.DangerousRelease();
			}
		}

		/// <summary>
		/// Both paths are pinned as null-terminated strings, while the progress delegate, lpData
		/// and pbCancel are passed through unchanged.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.BOOL CopyFileEx(string lpExistingFileName, string lpNewFileName, global::Windows.Win32.Storage.FileSystem.LPPROGRESS_ROUTINE lpProgressRoutine, [global::System.Runtime.InteropServices.OptionalAttribute()] void* lpData, [global::System.Runtime.InteropServices.OptionalAttribute()] global::Windows.Win32.Foundation.BOOL* pbCancel, uint dwCopyFlags)
		{
			fixed (char* pLpNewFileName = lpNewFileName)
				fixed (char* pLpExistingFileName = lpExistingFileName)
					return CopyFileEx((global::Windows.Win32.Foundation.PCWSTR)pLpExistingFileName, (global::Windows.Win32.Foundation.PCWSTR)pLpNewFileName, lpProgressRoutine, lpData, pbCancel, dwCopyFlags);
		}

		/// <summary>
		/// The span's length is passed as cchData. An empty span therefore passes 0 and returns the
		/// required size. For example, a return value of 3 means a 3-character buffer, which holds
		/// two characters plus the terminator.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		internal static unsafe int GetLocaleInfoEx(string lpLocaleName, uint LCType, global::System.Span<char> lpLCData)
		{
			fixed (char* pLpLCData = &lpLCData.GetPinnableReference())
				fixed (char* pLpLocaleName = lpLocaleName)
					return GetLocaleInfoEx((global::Windows.Win32.Foundation.PCWSTR)pLpLocaleName, LCType, (global::Windows.Win32.Foundation.PWSTR)pLpLCData, lpLCData.Length);
		}

		/// <summary>
		/// The package handle goes to a local first and is then wrapped with ownsHandle true, so
		/// disposing hProduct calls MsiCloseHandle.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows8.0")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe uint MsiOpenPackageEx(string szPackagePath, uint dwOptions, out global::Windows.Win32.MsiCloseHandleSafeHandle hProduct)
		{
			fixed (char* pSzPackagePath = szPackagePath)
			{
				global::Windows.Win32.System.ApplicationInstallationAndServicing.MSIHANDLE hProductLocal;
				var __result = MsiOpenPackageEx((global::Windows.Win32.Foundation.PCWSTR)pSzPackagePath, dwOptions, &hProductLocal);
				// MSIHANDLE keeps its value in Value, which is widened to nint for the SafeHandle
				// constructor.
				hProduct = new global::Windows.Win32.MsiCloseHandleSafeHandle((nint)hProductLocal.Value, true);
				return __result;
			}
		}

		/// <summary>
		/// The span's length is not passed on. The caller must set *pcchValueBuf to the span's
		/// capacity before the call, or the native code cannot know the buffer size.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows8.0")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe uint MsiGetProductProperty(global::System.Runtime.InteropServices.SafeHandle hProduct, string szProperty, global::System.Span<char> lpValueBuf, [global::System.Runtime.InteropServices.OptionalAttribute()] uint* pcchValueBuf)
		{
			bool hProductAddRef = false;
			try
			{
				fixed (char* pLpValueBuf = &lpValueBuf.GetPinnableReference())
					fixed (char* pSzProperty = szProperty)
					{
						global::Windows.Win32.System.ApplicationInstallationAndServicing.MSIHANDLE hProductLocal;
						if (hProduct is not null)
						{
							hProduct.DangerousAddRef(ref hProductAddRef);
							hProductLocal = (global::Windows.Win32.System.ApplicationInstallationAndServicing.MSIHANDLE)hProduct.DangerousGetHandle();
						} else
						{
							throw new global::System.ArgumentNullException(nameof(hProduct));
						}
						return MsiGetProductProperty(hProductLocal, (global::Windows.Win32.Foundation.PCWSTR)pSzProperty, (global::Windows.Win32.Foundation.PWSTR)pLpValueBuf, pcchValueBuf);
					}
			}
			finally
			{
				if (hProductAddRef)
					hProduct.DangerousRelease();
			}
		}

		/// <summary>
		/// A null SafeHandle is sent as a NULL key instead of throwing, because the native function
		/// expects NULL for this parameter. The GUID pointer still has to be freed with LocalFree.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.WIN32_ERROR PowerGetActiveScheme(global::System.Runtime.InteropServices.SafeHandle UserRootPowerKey, out global::System.Guid* ActivePolicyGuid)
		{
			bool UserRootPowerKeyAddRef = false;
			try
			{
				fixed (global::System.Guid** pActivePolicyGuid = &ActivePolicyGuid)
				{
					global::Windows.Win32.System.Registry.HKEY UserRootPowerKeyLocal;
					if (UserRootPowerKey is not null)
					{
						UserRootPowerKey.DangerousAddRef(ref UserRootPowerKeyAddRef);
						UserRootPowerKeyLocal = (global::Windows.Win32.System.Registry.HKEY)UserRootPowerKey.DangerousGetHandle();
					} else
					{
						UserRootPowerKeyLocal = (global::Windows.Win32.System.Registry.HKEY)(new nint(0));
					}
					return PowerGetActiveScheme(UserRootPowerKeyLocal, pActivePolicyGuid);
				}
			}
			finally
			{
				if (UserRootPowerKeyAddRef)
					UserRootPowerKey.DangerousRelease();
			}
		}

		/// <summary>
		/// SourceSchemeGuid is passed with in and pinned without copying. DestinationSchemeGuid is
		/// ref so that a NULL input asks the function to allocate the new GUID, and the pointer it
		/// writes back is freed with LocalFree.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.WIN32_ERROR PowerDuplicateScheme(global::System.Runtime.InteropServices.SafeHandle RootPowerKey, in global::System.Guid SourceSchemeGuid, ref global::System.Guid* DestinationSchemeGuid)
		{
			bool RootPowerKeyAddRef = false;
			try
			{
				fixed (global::System.Guid** pDestinationSchemeGuid = &DestinationSchemeGuid)
					fixed (global::System.Guid* pSourceSchemeGuid = &SourceSchemeGuid)
					{
						global::Windows.Win32.System.Registry.HKEY RootPowerKeyLocal;
						if (RootPowerKey is not null)
						{
							RootPowerKey.DangerousAddRef(ref RootPowerKeyAddRef);
							RootPowerKeyLocal = (global::Windows.Win32.System.Registry.HKEY)RootPowerKey.DangerousGetHandle();
						} else
						{
							RootPowerKeyLocal = (global::Windows.Win32.System.Registry.HKEY)(new nint(0));
						}
						return PowerDuplicateScheme(RootPowerKeyLocal, pSourceSchemeGuid, pDestinationSchemeGuid);
					}
			}
			finally
			{
				if (RootPowerKeyAddRef)
					RootPowerKey.DangerousRelease();
			}
		}

		/// <summary>
		/// As in the other power overloads, a null RootPowerKey becomes a NULL key. The GUID is
		/// pinned straight from the caller's variable.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.WIN32_ERROR PowerDeleteScheme(global::System.Runtime.InteropServices.SafeHandle RootPowerKey, in global::System.Guid SchemeGuid)
		{
			bool RootPowerKeyAddRef = false;
			try
			{
				fixed (global::System.Guid* pSchemeGuid = &SchemeGuid)
				{
					global::Windows.Win32.System.Registry.HKEY RootPowerKeyLocal;
					if (RootPowerKey is not null)
					{
						RootPowerKey.DangerousAddRef(ref RootPowerKeyAddRef);
						RootPowerKeyLocal = (global::Windows.Win32.System.Registry.HKEY)RootPowerKey.DangerousGetHandle();
					} else
					{
						RootPowerKeyLocal = (global::Windows.Win32.System.Registry.HKEY)(new nint(0));
					}
					return PowerDeleteScheme(RootPowerKeyLocal, pSchemeGuid);
				}
			}
			finally
			{
				if (RootPowerKeyAddRef)
					RootPowerKey.DangerousRelease();
			}
		}

		/// <summary>
		/// The import path is pinned as a null-terminated string. A null key becomes NULL, and
		/// DestinationSchemeGuid follows the same allocate-when-NULL rule as PowerDuplicateScheme.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.WIN32_ERROR PowerImportPowerScheme(global::System.Runtime.InteropServices.SafeHandle RootPowerKey, string ImportFileNamePath, ref global::System.Guid* DestinationSchemeGuid)
		{
			bool RootPowerKeyAddRef = false;
			try
			{
				fixed (global::System.Guid** pDestinationSchemeGuid = &DestinationSchemeGuid)
					fixed (char* pImportFileNamePath = ImportFileNamePath)
					{
						global::Windows.Win32.System.Registry.HKEY RootPowerKeyLocal;
						if (RootPowerKey is not null)
						{
							RootPowerKey.DangerousAddRef(ref RootPowerKeyAddRef);
							RootPowerKeyLocal = (global::Windows.Win32.System.Registry.HKEY)RootPowerKey.DangerousGetHandle();
						} else
						{
							RootPowerKeyLocal = (global::Windows.Win32.System.Registry.HKEY)(new nint(0));
						}
						return PowerImportPowerScheme(RootPowerKeyLocal, (global::Windows.Win32.Foundation.PCWSTR)pImportFileNamePath, pDestinationSchemeGuid);
					}
			}
			finally
			{
				if (RootPowerKeyAddRef)
					RootPowerKey.DangerousRelease();
			}
		}

		/// <summary>
		/// The out struct is pinned and filled in place. The BOOLEAN result is a single byte.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.BOOLEAN GetPwrCapabilities(out global::Windows.Win32.System.Power.SYSTEM_POWER_CAPABILITIES lpspc)
		{
			fixed (global::Windows.Win32.System.Power.SYSTEM_POWER_CAPABILITIES* pLpspc = &lpspc)
				return GetPwrCapabilities(pLpspc);
		}

		/// <summary>
		/// Both structs are pinned in place. The sequence number written to pSMgrStatus is what
		/// later calls need in order to end or remove the restore point.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.BOOL SRSetRestorePoint(in global::Windows.Win32.System.Restore.RESTOREPOINTINFOW pRestorePtSpec, out global::Windows.Win32.System.Restore.STATEMGRSTATUS pSMgrStatus)
		{
			fixed (global::Windows.Win32.System.Restore.STATEMGRSTATUS* pPSMgrStatus = &pSMgrStatus)
				fixed (global::Windows.Win32.System.Restore.RESTOREPOINTINFOW* pPRestorePtSpec = &pRestorePtSpec)
					return SRSetRestorePoint(pPRestorePtSpec, pPSMgrStatus);
		}

		/// <summary>
		/// Only the span's pinned start is passed and its length never reaches the native call, so
		/// the span must hold at least MAX_PATH characters.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.BOOL SHGetPathFromIDList(in global::Windows.Win32.UI.Shell.Common.ITEMIDLIST pidl, global::System.Span<char> pszPath)
		{
			fixed (char* pPszPath = &pszPath.GetPinnableReference())
				fixed (global::Windows.Win32.UI.Shell.Common.ITEMIDLIST* pPidl = &pidl)
					return SHGetPathFromIDList(pPidl, (global::Windows.Win32.Foundation.PWSTR)pPszPath);
		}

		/// <summary>
		/// Only the file name needs pinning; the IStream interfaces are marshalled as COM objects
		/// by the runtime.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.HRESULT SHCreateStreamOnFileEx(string pszFile, uint grfMode, uint dwAttributes, global::Windows.Win32.Foundation.BOOL fCreate, global::Windows.Win32.System.Com.IStream pstmTemplate, out global::Windows.Win32.System.Com.IStream ppstm)
		{
			fixed (char* pPszFile = pszFile)
				return SHCreateStreamOnFileEx((global::Windows.Win32.Foundation.PCWSTR)pPszFile, grfMode, dwAttributes, fCreate, pstmTemplate, out ppstm);
		}

		/// <summary>
		/// A null class name or title reaches the native call as NULL, which matches any window for
		/// that criterion.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.HWND FindWindow(string lpClassName, string lpWindowName)
		{
			fixed (char* pLpWindowName = lpWindowName)
				fixed (char* pLpClassName = lpClassName)
					return FindWindow((global::Windows.Win32.Foundation.PCWSTR)pLpClassName, (global::Windows.Win32.Foundation.PCWSTR)pLpWindowName);
		}

		/// <summary>
		/// The number of events is taken from the span's length, so the count can never disagree
		/// with the buffer. cbSize still has to be the size of one INPUT.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		internal static unsafe uint SendInput(global::System.ReadOnlySpan<global::Windows.Win32.UI.Input.KeyboardAndMouse.INPUT> pInputs, int cbSize)
		{
			fixed (global::Windows.Win32.UI.Input.KeyboardAndMouse.INPUT* pPInputs = &pInputs.GetPinnableReference())
				return SendInput((uint)pInputs.Length, pPInputs, cbSize);
		}

		/// <summary>
		/// Both spans are pinned and their lengths must match. For example, three element ids with
		/// two colors throw an ArgumentException before any native call.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		internal static unsafe global::Windows.Win32.Foundation.BOOL SetSysColors(global::System.ReadOnlySpan<int> lpaElements, global::System.ReadOnlySpan<global::Windows.Win32.Foundation.COLORREF> lpaRgbValues)
		{
			fixed (global::Windows.Win32.Foundation.COLORREF* pLpaRgbValues = &lpaRgbValues.GetPinnableReference())
				fixed (int* pLpaElements = &lpaElements.GetPinnableReference())
				{
					if (lpaElements.Length != lpaRgbValues.Length)
						throw new global::System.ArgumentException();
					// The colors' length serves as cElements, which the equal-length check above
					// guarantees is also the length of the element list.
					return SetSysColors(lpaRgbValues.Length, pLpaElements, pLpaRgbValues);
				}
		}

		/// <summary>
		/// A null token is sent as a NULL handle instead of throwing, which the native function
		/// accepts and answers with a block built from system variables only.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.0")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.BOOL CreateEnvironmentBlock(out void* lpEnvironment, global::System.Runtime.InteropServices.SafeHandle hToken, global::Windows.Win32.Foundation.BOOL bInherit)
		{
			bool hTokenAddRef = false;
			try
			{
				fixed (void** pLpEnvironment = &lpEnvironment)
				{
					global::Windows.Win32.Foundation.HANDLE hTokenLocal;
					if (hToken is not null)
					{
						hToken.DangerousAddRef(ref hTokenAddRef);
						hTokenLocal = (global::Windows.Win32.Foundation.HANDLE)hToken.DangerousGetHandle();
					} else
					{
						hTokenLocal = (global::Windows.Win32.Foundation.HANDLE)(new nint(0));
					}
					return CreateEnvironmentBlock(pLpEnvironment, hTokenLocal, bInherit);
				}
			}
			finally
			{
				if (hTokenAddRef)
					hToken.DangerousRelease();
			}
		}

		/// <summary>
		/// The size is in bytes while the span counts characters, so the caller sets
		/// DiskPathSizeInBytes to twice the span length; a 260-character span needs 520. The value
		/// written back is the size in bytes that was used or needed.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.1")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.WIN32_ERROR GetVirtualDiskPhysicalPath(global::System.Runtime.InteropServices.SafeHandle VirtualDiskHandle, ref uint DiskPathSizeInBytes, global::System.Span<char> DiskPath)
		{
			bool VirtualDiskHandleAddRef = false;
			try
			{
				fixed (char* pDiskPath = &DiskPath.GetPinnableReference())
					fixed (uint* pDiskPathSizeInBytes = &DiskPathSizeInBytes)
					{
						global::Windows.Win32.Foundation.HANDLE VirtualDiskHandleLocal;
						if (VirtualDiskHandle is not null)
						{
							VirtualDiskHandle.DangerousAddRef(ref VirtualDiskHandleAddRef);
							VirtualDiskHandleLocal = (global::Windows.Win32.Foundation.HANDLE)VirtualDiskHandle.DangerousGetHandle();
						} else
						{
							throw new global::System.ArgumentNullException(nameof(VirtualDiskHandle));
						}
						return GetVirtualDiskPhysicalPath(VirtualDiskHandleLocal, pDiskPathSizeInBytes, (global::Windows.Win32.Foundation.PWSTR)pDiskPath);
					}
			}
			finally
			{
				if (VirtualDiskHandleAddRef)
					VirtualDiskHandle.DangerousRelease();
			}
		}

		/// <summary>
		/// pgActionID is passed by ref only because the native call takes a pointer;
		/// WINTRUST_ACTION_GENERIC_VERIFY_V2 is the usual value.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe int WinVerifyTrust(global::Windows.Win32.Foundation.HWND hwnd, ref global::System.Guid pgActionID, void* pWVTData)
		{
			fixed (global::System.Guid* pPgActionID = &pgActionID)
				return WinVerifyTrust(hwnd, pPgActionID, pWVTData);
		}

		/// <summary>
		/// The buffer pointer and the byte count are both pinned and written directly. The returned
		/// PWSTR must be released with WTSFreeMemory.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatformAttribute("windows6.0.6000")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
		internal static unsafe global::Windows.Win32.Foundation.BOOL WTSQuerySessionInformation(global::Windows.Win32.Foundation.HANDLE hServer, uint SessionId, global::Windows.Win32.System.RemoteDesktop.WTS_INFO_CLASS WTSInfoClass, out global::Windows.Win32.Foundation.PWSTR ppBuffer, out uint pBytesReturned)
		{
			fixed (uint* pPBytesReturned = &pBytesReturned)
				fixed (global::Windows.Win32.Foundation.PWSTR* pPpBuffer = &ppBuffer)
					return WTSQuerySessionInformation(hServer, SessionId, WTSInfoClass, pPpBuffer, pPBytesReturned);
		}
	}
}
