using Microsoft.Win32;

namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>Hive loading and backup-restore writes under HKEY_LOCAL_MACHINE. Each returns a Win32 error code, 0 on success.</summary>
internal interface IRegistryHiveNative
{
    int Load(string name, string file);

    int Unload(string name);

    /// <summary>Writes through the backup-restore privilege, past the key's permissions.</summary>
    int SetValue(string keyPath, string valueName, object value, RegistryValueKind kind);
}
