using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.WimUtil.Interfaces;
using Microsoft.Win32;

namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>
/// The registry of a mounted image: live key paths are redirected into its loaded hives. A write
/// to a key no loaded hive holds is refused and counted, so callers can leave it for setup.
/// </summary>
internal sealed class OfflineRegistry(
    IWindowsRegistryService registry,
    IOfflineHives hives,
    IRegistryHiveNative native,
    ILogService log) : IWindowsRegistryService
{
    private const string LocalMachine = @"HKEY_LOCAL_MACHINE\";

    /// <summary>How many writes were refused because no loaded hive holds their key.</summary>
    public int Refusals { get; private set; }

    public object? GetValue(string keyPath, string valueName) =>
        Map(keyPath) is { } key ? registry.GetValue(key, valueName) : null;

    public string? GetUnexpandedString(string keyPath, string valueName) =>
        Map(keyPath) is { } key ? registry.GetUnexpandedString(key, valueName) : null;

    public bool KeyExists(string keyPath) => Map(keyPath) is { } key && registry.KeyExists(key);

    public bool ValueExists(string keyPath, string valueName) =>
        Map(keyPath) is { } key && registry.ValueExists(key, valueName);

    public string[] GetValueNames(string keyPath) => Map(keyPath) is { } key ? registry.GetValueNames(key) : [];

    public string[] GetSubKeyNames(string keyPath) => Map(keyPath) is { } key ? registry.GetSubKeyNames(key) : [];

    public bool SetValue(string keyPath, string valueName, object value, RegistryValueKind kind) =>
        Write(keyPath, key => registry.SetValue(key, valueName, value, kind));

    public bool CreateKey(string keyPath) => Write(keyPath, registry.CreateKey);

    public bool DeleteKey(string keyPath) => Write(keyPath, registry.DeleteKey);

    public bool DeleteValue(string keyPath, string valueName) =>
        Write(keyPath, key => registry.DeleteValue(key, valueName));

    /// <summary>
    /// Writes past the key's permissions with the backup-restore privilege, for keys such as the
    /// power schemes that only SYSTEM may change.
    /// </summary>
    public bool SetProtectedValue(string keyPath, string valueName, object value, RegistryValueKind kind) =>
        Write(keyPath, key =>
        {
            // The hives are loaded under HKEY_LOCAL_MACHINE, and the native write takes a path below it.
            var error = native.SetValue(key[LocalMachine.Length..], valueName, value, kind);
            if (error != 0)
                log.LogWarning($"Could not write {keyPath}\\{valueName} in the image (error {error})");
            return error == 0;
        });

    private bool Write(string keyPath, Func<string, bool> write)
    {
        if (Map(keyPath) is { } key)
            return write(key);
        Refusals++;
        return false;
    }

    /// <summary>The short hive names are spelled out first, since the hives map full names only.</summary>
    private string? Map(string keyPath) => hives.Map(keyPath switch
    {
        _ when keyPath.StartsWith(@"HKLM\", StringComparison.OrdinalIgnoreCase) => LocalMachine + keyPath[5..],
        _ when keyPath.StartsWith(@"HKCU\", StringComparison.OrdinalIgnoreCase) => @"HKEY_CURRENT_USER\" + keyPath[5..],
        _ => keyPath,
    });
}
