using Microsoft.Win32;

namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>
/// The registry by full key path ("HKEY_LOCAL_MACHINE\SOFTWARE\..."). Writes report failure
/// through their result rather than throwing.
/// </summary>
public interface IWindowsRegistryService
{
    object? GetValue(string keyPath, string valueName);

    /// <summary>The value as stored, with %variables% left unexpanded.</summary>
    string? GetUnexpandedString(string keyPath, string valueName);

    bool SetValue(string keyPath, string valueName, object value, RegistryValueKind kind);

    bool KeyExists(string keyPath);

    bool ValueExists(string keyPath, string valueName);

    bool CreateKey(string keyPath);

    bool DeleteKey(string keyPath);

    bool DeleteValue(string keyPath, string valueName);

    string[] GetValueNames(string keyPath);

    string[] GetSubKeyNames(string keyPath);
}
