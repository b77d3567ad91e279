/*
 * Wraps native calls that load hives under HKLM, unload them and write values into them. Each call
 * holds the backup and restore privileges while it runs. Results come back as integer codes, with
 * 0 for success.
 */
using Microsoft.Win32;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.System.Registry;
using Jaltanix.Infrastructure.Features.Common.Utilities;

namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>
/// P/Invoke-only registry-hive work, kept apart from the orchestrating classes that
/// drive it. Each call runs under the backup/restore privileges.
/// </summary>
internal sealed class RegistryHiveNative : IRegistryHiveNative
{
    public int Load(string name, string file)
    {
        using var privileges = ProcessPrivilege.Hold("SeBackupPrivilege", "SeRestorePrivilege");
        return (int)PInvoke.RegLoadKey(Registry.LocalMachine.Handle, name, file);
    }

    public int Unload(string name)
    {
        using var privileges = ProcessPrivilege.Hold("SeBackupPrivilege", "SeRestorePrivilege");
        return (int)PInvoke.RegUnLoadKey(Registry.LocalMachine.Handle, name);
    }

    public unsafe int SetValue(string keyPath, string valueName, object value,
        RegistryValueKind kind)
    {
        using var privileges = ProcessPrivilege.Hold("SeBackupPrivilege", "SeRestorePrivilege");
        HKEY created;
        WIN32_ERROR win32Error;
        // REG_OPTION_BACKUP_RESTORE opens the key with backup semantics, which relies on the
        // privileges held above rather than the key's own access rights.
        fixed (char* p = keyPath)
            win32Error = PInvoke.RegCreateKeyEx(new HKEY(Registry.LocalMachine.Handle.DangerousGetHandle()),
                new PCWSTR(p), 0u, default(PWSTR), REG_OPEN_CREATE_OPTIONS.REG_OPTION_BACKUP_RESTORE,
                REG_SAM_FLAGS.KEY_WRITE, null, &created, null);
        if (win32Error != WIN32_ERROR.ERROR_SUCCESS) return (int)win32Error;
        try
        {
            // The SafeRegistryHandle owns the created handle, so disposing the key closes it.
            using var key = RegistryKey.FromHandle(
                new Microsoft.Win32.SafeHandles.SafeRegistryHandle(created.Value, ownsHandle: true));
            key.SetValue(valueName, value, kind);
            return 0;
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or ArgumentException)
        {
            // The handled exception types return their HResult; any other exception propagates to
            // the caller.
            return ex.HResult;
        }
    }
}
