using System.Globalization;
using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using Microsoft.Win32;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Customize.Interfaces;
using Jaltanix.Core.Features.Optimize.Interfaces;
using Jaltanix.Infrastructure.Features.Common.Services;
using Jaltanix.Infrastructure.Features.Optimize.Services;

namespace Jaltanix.Infrastructure.Features.Common.Catalog;

/// <summary>
/// The IStateWriter of the live apply: every op goes through the service that owns its kind of
/// state. Registry shapes are written the way RegTargetReader reads them back.
/// </summary>
internal sealed class WindowsStateWriter : IStateWriter
{
    private static readonly RegistryAccessRule WriteDenied = new(
        new SecurityIdentifier(WellKnownSidType.WorldSid, null),
        RegistryRights.SetValue | RegistryRights.CreateSubKey | RegistryRights.Delete, AccessControlType.Deny);

    private readonly IWindowsRegistryService _registry;
    private readonly IScheduledTaskStateService _tasks;
    private readonly IPowerCfgApplier _powerCfg;
    private readonly IPowerPlanActivationService _activation;
    private readonly IWindowsThemeService _theme;
    private readonly IDnsSettingsService _dns;
    private readonly ISystemParametersService _systemParameters;
    private readonly IServiceStartControl _serviceControl;
    private readonly ILogService _log;
    private readonly IRegImportService? _regImport;
    private readonly IProcessExecutor? _processes;

    public WindowsStateWriter(IWindowsRegistryService registry, IScheduledTaskStateService tasks,
        IPowerCfgApplier powerCfg, IPowerPlanActivationService activation, IWindowsThemeService theme,
        IDnsSettingsService dns, ISystemParametersService systemParameters,
        IServiceStartControl serviceControl, ILogService log, IRegImportService? regImport = null,
        IProcessExecutor? processes = null)
    {
        _registry = registry; _tasks = tasks; _powerCfg = powerCfg; _activation = activation;
        _theme = theme; _dns = dns; _systemParameters = systemParameters;
        _serviceControl = serviceControl; _log = log; _regImport = regImport; _processes = processes;
    }

    /// <summary>
    /// A Start value written on a service key is also handed to the service manager, so the
    /// service changes now rather than after a restart.
    /// </summary>
    public bool WriteRegistry(RegTarget target, string path, object value)
    {
        var name = target.ValueName ?? "";
        if (!_registry.SetValue(path, name, value, target.Kind)) return Failed("write", path, name);
        if (name.Equals("Start", StringComparison.OrdinalIgnoreCase)
            && ServiceStartControl.ServiceNameOf(path) is { } service && value is int start)
            _serviceControl.Apply(service, start);
        return true;
    }

    /// <summary>A target without a value name stands for its key, so the key goes.</summary>
    public bool DeleteRegistry(RegTarget target, string path) =>
        (target.ValueName is null ? _registry.DeleteKey(path) : _registry.DeleteValue(path, target.ValueName))
        || Failed("delete", path, target.ValueName);

    public bool EnsureRegistryKey(RegTarget target, string path) =>
        _registry.CreateKey(path) || Failed("create", path, null);

    /// <summary>Takes away the rule LockKey added; a key that is not there has nothing to unlock.</summary>
    public bool UnlockKey(RegTarget target, string path) => ChangeLock(path, locked: false);

    /// <summary>
    /// Denies everyone writes to the key, so Windows cannot put back what the apply wrote.
    /// </summary>
    public bool LockKey(RegTarget target, string path) => ChangeLock(path, locked: true);

    public bool SetRegistryBit(RegTarget target, string path, int byteIndex, byte bitMask, bool set) =>
        EditBytes(target, path, byteIndex, bytes =>
            bytes[byteIndex] = (byte)(set ? bytes[byteIndex] | bitMask : bytes[byteIndex] & ~bitMask));

    public bool SetRegistryByte(RegTarget target, string path, int byteIndex, byte value) =>
        EditBytes(target, path, byteIndex, bytes => bytes[byteIndex] = value);

    /// <summary>
    /// The flags are a number kept as text; a missing or non-numeric value starts from
    /// absentBase. Set turns every bit of the mask on, otherwise they are turned off.
    /// </summary>
    public bool SetRegistryStringFlag(RegTarget target, string path, int flagMask, int absentBase, bool set)
    {
        var name = target.ValueName ?? "";
        long bits = long.TryParse(_registry.GetValue(path, name) as string, out var current) ? current : absentBase;
        long mask = (uint)flagMask;
        bits = set ? bits | mask : bits & ~mask;
        return WriteString(path, name, bits.ToString(CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// The value is the prefix followed by ';'-separated items. A value in any other form is
    /// replaced by a list holding only this item's state.
    /// </summary>
    public bool SetRegistryListItem(RegTarget target, string path, string prefix, string item, bool present)
    {
        var name = target.ValueName ?? "";
        var items = _registry.GetValue(path, name) is string text
            ? RegTargetReader.ListItems(text, prefix) ?? [] : [];
        items.RemoveAll(i => i.Equals(item, StringComparison.OrdinalIgnoreCase));
        if (present) items.Add(item);
        return WriteString(path, name, prefix + string.Join(";", items));
    }

    /// <summary>
    /// Replaces, or appends, the "key=value" entry of a ';'-separated value; the other entries keep
    /// their order. An empty subValue drops the entry, which reads back as absent.
    /// </summary>
    public bool SetRegistryComposite(RegTarget target, string path, string compositeKey, string subValue)
    {
        var name = target.ValueName ?? "";
        var parts = (_registry.GetValue(path, name) as string ?? "")
            .Split(';', StringSplitOptions.RemoveEmptyEntries).ToList();
        var at = parts.FindIndex(p => p.IndexOf('=') is > 0 and var cut
            && p[..cut].Equals(compositeKey, StringComparison.OrdinalIgnoreCase));
        if (at >= 0) parts.RemoveAt(at);
        if (subValue.Length > 0) parts.Insert(at >= 0 ? at : parts.Count, $"{compositeKey}={subValue}");
        return WriteString(path, name, string.Join(";", parts));
    }

    /// <summary>Every direct subkey gets the write; one failure fails the whole write.</summary>
    public bool WriteRegistryPerSubkey(RegTarget target, string parentPath, object value) =>
        _registry.GetSubKeyNames(parentPath).Select(sub => WriteRegistry(target, $@"{parentPath}\{sub}", value))
            .ToList().TrueForAll(ok => ok);

    public bool DeleteRegistryPerSubkey(RegTarget target, string parentPath) =>
        _registry.GetSubKeyNames(parentPath).Select(sub => DeleteRegistry(target, $@"{parentPath}\{sub}"))
            .ToList().TrueForAll(ok => ok);

    public bool SetTask(TaskTarget target, bool enabled)
    {
        var result = _tasks.SetTaskEnabled(target.TaskPath, enabled);
        if (!result.Success) _log.LogWarning($"Could not {(enabled ? "enable" : "disable")} task {target.TaskPath}: {result.ErrorMessage}");
        return result.Success;
    }

    public bool WritePowerCfgValue(PowerCfgTarget target, PowerContext context, int value) =>
        _powerCfg.Apply(target, context, value);

    public bool ActivatePowerPlan(string guid) =>
        _activation.SetActivePowerPlanAsync(guid).GetAwaiter().GetResult();

    public bool SetSlideshow(DesktopSlideshowTarget target, string folder) => _theme.SetSlideshow(folder);

    public bool SetDns(IReadOnlyList<DnsServer> servers) => _dns.SetDns(servers);

    /// <summary>
    /// Registry-write, .reg, script, power-plan and system-parameter effects run here. A script
    /// runs in PowerShell in this process's account and succeeds when it exits with 0.
    /// </summary>
    public bool RunEffect(Effect effect)
    {
        switch (effect)
        {
            case RegistryWriteEffect write:
                return _registry.SetValue(write.Path, write.ValueName, write.Value, write.Kind)
                    || Failed("write", write.Path, write.ValueName);
            case RegContentEffect reg when _regImport is not null:
                try
                {
                    _regImport.RunRegImportAsync(reg.Content).GetAwaiter().GetResult();
                    return true;
                }
                catch (Exception ex)
                {
                    _log.LogError("The .reg import failed", ex);
                    return false;
                }
            case ScriptEffect script when _processes is not null:
                // Encoded, so the script's quotes and line breaks reach PowerShell as written.
                var run = _processes.ExecuteAsync("powershell.exe", "-NoProfile -NonInteractive -ExecutionPolicy Bypass -EncodedCommand "
                    + Convert.ToBase64String(Encoding.Unicode.GetBytes(script.Script))).GetAwaiter().GetResult();
                if (run.ExitCode == 0) return true;
                _log.LogWarning($"A script ended with exit code {run.ExitCode}: {run.StandardError.Trim()}");
                return false;
            case PowerPlanEffect plan:
                return ActivatePowerPlan(plan.Guid);
            case SystemParameterEffect parameter:
                return _systemParameters.SetLive(parameter.Parameter, parameter.On);
            default:
                _log.LogWarning($"No live writer for {effect.GetType().Name}");
                return false;
        }
    }

    /// <summary>
    /// The REG_BINARY value is recovered as BinaryValueRecovery does, grown to cover the index,
    /// edited and written back. A value of another kind fails.
    /// </summary>
    private bool EditBytes(RegTarget target, string path, int byteIndex, Action<byte[]> edit)
    {
        var name = target.ValueName ?? "";
        if (BinaryValueRecovery.Resolve(_registry.GetValue(path, name)!, byteIndex) is not { } bytes)
            return Failed("edit the bytes of", path, name);
        if (bytes.Length <= byteIndex) Array.Resize(ref bytes, byteIndex + 1);
        edit(bytes);
        return _registry.SetValue(path, name, bytes, RegistryValueKind.Binary) || Failed("write", path, name);
    }

    /// <summary>
    /// Adds or takes away the deny rule on the key as this process sees it, so
    /// HKEY_CURRENT_USER here is the hive of the account Jaltanix runs as.
    /// </summary>
    private bool ChangeLock(string path, bool locked)
    {
        var cut = path.IndexOf('\\');
        var hive = path[..cut].ToUpperInvariant() switch
        {
            "HKEY_LOCAL_MACHINE" or "HKLM" => RegistryHive.LocalMachine,
            "HKEY_CURRENT_USER" or "HKCU" => RegistryHive.CurrentUser,
            "HKEY_USERS" => RegistryHive.Users,
            _ => RegistryHive.ClassesRoot,
        };
        try
        {
            using var root = RegistryKey.OpenBaseKey(hive, RegistryView.Default);
            using var key = root.OpenSubKey(path[(cut + 1)..], RegistryKeyPermissionCheck.ReadWriteSubTree,
                RegistryRights.ReadPermissions | RegistryRights.ChangePermissions);
            if (key is null) return !locked || Failed("lock", path, null);
            var security = key.GetAccessControl();
            if (locked) security.AddAccessRule(WriteDenied);
            else security.RemoveAccessRuleSpecific(WriteDenied);
            key.SetAccessControl(security);
            return true;
        }
        catch (Exception ex) when (ex is UnauthorizedAccessException or SecurityException or IOException)
        {
            _log.LogWarning($"Could not {(locked ? "lock" : "unlock")} {path}: {ex.Message}");
            return false;
        }
    }

    private bool WriteString(string path, string name, string value) =>
        _registry.SetValue(path, name, value, RegistryValueKind.String) || Failed("write", path, name);

    private bool Failed(string verb, string path, string? name)
    {
        _log.LogWarning($"Could not {verb} {path}{(name is null ? "" : $@"\{(name.Length == 0 ? "(Default)" : name)}")}");
        return false;
    }
}
