/*
 * Maps full registry paths onto RegistryKey calls. Split parses the root name into a hive, opens
 * that base key and returns the remaining subkey path. Read and Write open the key, run the call,
 * dispose the keys, and turn I/O and access failures into default or false. When IsOtsElevation is
 * set, HKEY_CURRENT_USER paths are redirected to HKEY_USERS under the interactive user's SID, so
 * they reach that user's hive rather than the elevated account's.
 */
using Microsoft.Win32;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>
/// The registry by full path. HKEY_CURRENT_USER means the signed-in user's hive, also when
/// Jaltanix runs elevated as another account. Failures read as absent or false.
/// </summary>
internal sealed class WindowsRegistryService(IInteractiveUserService interactiveUser) : IWindowsRegistryService
{
    public object? GetValue(string keyPath, string valueName) =>
        Read(keyPath, key => key.GetValue(valueName));

    public string? GetUnexpandedString(string keyPath, string valueName) =>
        Read(keyPath, key => key.GetValue(valueName, null, RegistryValueOptions.DoNotExpandEnvironmentNames) as string);

    public bool SetValue(string keyPath, string valueName, object value, RegistryValueKind kind) =>
        Write(keyPath, key => key.SetValue(valueName, value, kind));

    /// <summary>
    /// This is true only when the key opens; a missing or unreadable key makes Read return default,
    /// which is false.
    /// </summary>
    public bool KeyExists(string keyPath) => Read(keyPath, _ => true);

    public bool ValueExists(string keyPath, string valueName) =>
        Read(keyPath, key => key.GetValueNames().Contains(valueName, StringComparer.OrdinalIgnoreCase));

    /// <summary>
    /// CreateSubKey in Write opens an existing key, or creates it along with any missing parents,
    /// so this also succeeds when the key is already there.
    /// </summary>
    public bool CreateKey(string keyPath) => Write(keyPath, _ => { });

    public bool DeleteKey(string keyPath)
    {
        var (root, subKey) = Split(keyPath);
        try
        {
            using var hive = root;
            // This removes the key with all its subkeys; a key that is already gone still counts
            // as deleted.
            hive.DeleteSubKeyTree(subKey, throwOnMissingSubKey: false);
            return true;
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or System.Security.SecurityException or ArgumentException)
        {
            return false;
        }
    }

    public bool DeleteValue(string keyPath, string valueName)
    {
        var (root, subKey) = Split(keyPath);
        try
        {
            using var hive = root;
            using var key = hive.OpenSubKey(subKey, writable: true);
            // A missing key or a missing value is not an error, and both cases return true.
            key?.DeleteValue(valueName, throwOnMissingValue: false);
            return true;
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or System.Security.SecurityException)
        {
            return false;
        }
    }

    public string[] GetValueNames(string keyPath) => Read(keyPath, key => key.GetValueNames()) ?? [];

    public string[] GetSubKeyNames(string keyPath) => Read(keyPath, key => key.GetSubKeyNames()) ?? [];

    private T? Read<T>(string keyPath, Func<RegistryKey, T> read)
    {
        var (root, subKey) = Split(keyPath);
        try
        {
            using var hive = root;
            // An empty subkey, as in a bare "HKLM", means the hive itself is read.
            using var key = subKey.Length == 0 ? hive : hive.OpenSubKey(subKey);
            // A key that cannot be opened gives default: null for the object and string reads,
            // false for the bool ones.
            return key is null ? default : read(key);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or System.Security.SecurityException)
        {
            return default;
        }
    }

    private bool Write(string keyPath, Action<RegistryKey> write)
    {
        var (root, subKey) = Split(keyPath);
        try
        {
            using var hive = root;
            using var key = hive.CreateSubKey(subKey, writable: true);
            write(key);
            return true;
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or System.Security.SecurityException or ArgumentException)
        {
            return false;
        }
    }

    /// <summary>The root key and the rest of the path; the short forms (HKLM, HKCU…) are read too.</summary>
    private (RegistryKey Root, string SubKey) Split(string keyPath)
    {
        // Only the first backslash splits the path: "HKLM\A\B" gives the root "HKLM" and the
        // subkey "A\B"; a path with no backslash is all root.
        var slash = keyPath.IndexOf('\\');
        var name = slash < 0 ? keyPath : keyPath[..slash];
        var subKey = slash < 0 ? string.Empty : keyPath[(slash + 1)..];
        // Root names match case-insensitively. An unknown root throws here, before the callers'
        // try blocks, so the ArgumentException reaches whoever called the public method.
        var hive = name.ToUpperInvariant() switch
        {
            "HKEY_LOCAL_MACHINE" or "HKLM" => RegistryHive.LocalMachine,
            "HKEY_CURRENT_USER" or "HKCU" => RegistryHive.CurrentUser,
            "HKEY_CLASSES_ROOT" or "HKCR" => RegistryHive.ClassesRoot,
            "HKEY_USERS" or "HKU" => RegistryHive.Users,
            "HKEY_CURRENT_CONFIG" or "HKCC" => RegistryHive.CurrentConfig,
            _ => throw new ArgumentException($"Unknown registry root in '{keyPath}'", nameof(keyPath)),
        };
        if (hive == RegistryHive.CurrentUser && interactiveUser.IsOtsElevation)
        {
            hive = RegistryHive.Users;
            // For example, "HKCU\Software\X" becomes HKEY_USERS with the subkey
            // "<SID>\Software\X", and a bare "HKCU" becomes just "<SID>".
            subKey = subKey.Length == 0 ? interactiveUser.InteractiveUserSid : interactiveUser.InteractiveUserSid + "\\" + subKey;
        }
        return (RegistryKey.OpenBaseKey(hive, RegistryView.Default), subKey);
    }
}
