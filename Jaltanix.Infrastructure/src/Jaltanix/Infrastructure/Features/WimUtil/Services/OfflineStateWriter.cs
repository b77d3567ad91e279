/*
 * Serves the state-writer interface for an offline image. Most registry operations pass through to
 * a WindowsStateWriter built over the offline registry. Scheduled tasks, slideshow, DNS and key
 * locking report success without doing anything. Writes to a service key the image lacks are
 * skipped and left for setup. Power values go into the protected keys of one scheme: the plan set
 * through PickedPowerPlan when it is stock, otherwise the image's own active scheme, which is read
 * once and cached.
 */
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Customize.Interfaces;
using Jaltanix.Core.Features.Optimize.Interfaces;
using Jaltanix.Infrastructure.Features.Common.Catalog;
using Jaltanix.Infrastructure.Features.Common.Services;
using Jaltanix.Infrastructure.Features.Optimize.Services;

namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>
/// An IStateWriter for the offline apply: registry writes land in the loaded hive
/// keys through the same writer the live apply uses. Task, slideshow and DNS writes
/// are skipped for the image.
/// </summary>
internal sealed class OfflineStateWriter : IStateWriter
{
    private readonly OfflineRegistry _registry;
    /// <summary>
    /// Caches the image's active scheme, filled on the first power write made while no plan is
    /// picked.
    /// </summary>
    private Guid? _powerScheme;
    private readonly WindowsStateWriter _registryWriter;
    private readonly ILogService _log;

    public OfflineStateWriter(OfflineRegistry registry, IScheduledTaskStateService tasks,
        IPowerCfgApplier powerCfg, IPowerPlanActivationService activation, IWindowsThemeService theme, IDnsSettingsService dns, ISystemParametersService systemParameters,
        ILogService log)
    {
        _registry = registry;
        _log = log;
        // NoServiceControl turns service start changes into no-ops, so the shared writer only
        // writes the registry side of a service setting.
        _registryWriter = new WindowsStateWriter(registry, tasks, powerCfg,
            activation, theme, dns, systemParameters, new NoServiceControl(), log);
    }

    /// <summary>
    /// A write for a service the image lacks returns true, so it counts as success rather than
    /// failure; DeleteRegistry follows the same rule.
    /// </summary>
    public bool WriteRegistry(RegTarget target, string path, object value) =>
        LeavesMissingService(path) || _registryWriter.WriteRegistry(target, path, value);

    public bool DeleteRegistry(RegTarget target, string path) =>
        LeavesMissingService(path) || _registryWriter.DeleteRegistry(target, path);

    public bool EnsureRegistryKey(RegTarget target, string path) =>
        _registryWriter.EnsureRegistryKey(target, path);

    public bool UnlockKey(RegTarget target, string path) =>
        _registryWriter.UnlockKey(target, path);

    /// <summary>
    /// Locking always reports success and leaves the key unchanged.
    /// </summary>
    public bool LockKey(RegTarget target, string path) => true;

    public bool SetRegistryBit(RegTarget target, string path, int byteIndex, byte bitMask, bool set) =>
        _registryWriter.SetRegistryBit(target, path, byteIndex, bitMask, set);

    public bool SetRegistryByte(RegTarget target, string path, int byteIndex, byte value) =>
        _registryWriter.SetRegistryByte(target, path, byteIndex, value);

    public bool SetRegistryStringFlag(RegTarget target, string path, int flagMask, int absentBase, bool set) =>
        _registryWriter.SetRegistryStringFlag(target, path, flagMask, absentBase, set);

    public bool SetRegistryListItem(RegTarget target, string path, string prefix,
        string item, bool present) =>
        _registryWriter.SetRegistryListItem(target, path, prefix, item, present);

    public bool SetRegistryComposite(RegTarget target, string path,
        string compositeKey, string subValue) =>
        _registryWriter.SetRegistryComposite(target, path, compositeKey, subValue);

    public bool WriteRegistryPerSubkey(RegTarget target, string parentPath, object value) =>
        _registryWriter.WriteRegistryPerSubkey(target, parentPath, value);

    public bool DeleteRegistryPerSubkey(RegTarget target, string parentPath) =>
        _registryWriter.DeleteRegistryPerSubkey(target, parentPath);

    public bool SetTask(TaskTarget target, bool enabled) => true;

    /// <summary>
    /// The plan the user picked for this image; power settings are written into it
    /// when it is a stock scheme.
    /// </summary>
    internal Guid? PickedPowerPlan { get; set; }

    public bool WritePowerCfgValue(PowerCfgTarget target, PowerContext context, int value)
    {
        // With no scheme to write into, such as a non-stock pick or no active scheme found, the
        // value is skipped and reported as success.
        if (PowerSchemeForWrites() is not { } scheme) return true;
        var key = OfflinePowerSchemes.SettingKey(target, scheme);
        var values = OfflinePowerSchemes.ValueNames(context);
        // A context maps to one or more value names. The result is true only if every write
        // succeeds, and All stops at the first write that fails.
        return values.All(name =>
            _registry.SetProtectedValue(key, name, value, Microsoft.Win32.RegistryValueKind.DWord));
    }

    public bool ActivatePowerPlan(string guid)
    {
        if (!Guid.TryParse(guid, out var scheme))
        {
            _log.LogWarning($"ActivatePowerPlan: invalid GUID '{guid}'");
            return false;
        }
        // A GUID that is not a stock scheme is left unwritten and reported as success.
        if (!OfflinePowerSchemes.IsStock(scheme)) return true;
        return _registry.SetProtectedValue(
            @"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Power\User\PowerSchemes", "ActivePowerScheme", scheme.ToString("D"),
            Microsoft.Win32.RegistryValueKind.String);
    }

    /// <summary>
    /// The plan settings are written into: the picked plan when it is a stock scheme,
    /// none for any other pick, else the image's own active scheme.
    /// </summary>
    private Guid? PowerSchemeForWrites()
    {
        if (PickedPowerPlan is { } picked)
            return OfflinePowerSchemes.IsStock(picked) ? picked : null;
        // The ??= reads the active scheme only once. A null result is not kept, so it is read
        // again on the next call.
        return _powerScheme ??= OfflinePowerSchemes.ActiveSchemeOf(_registry);
    }

    public bool SetSlideshow(DesktopSlideshowTarget target, string folder) => true;

    public bool SetDns(IReadOnlyList<DnsServer> servers) => true;

    /// <summary>
    /// Only registry-write effects run; any other effect reports success without running.
    /// </summary>
    public bool RunEffect(Effect effect) =>
        effect is not RegistryWriteEffect || _registryWriter.RunEffect(effect);

    private bool LeavesMissingService(string path)
    {
        // ServiceNameOf gives null for paths that do not name a service, and those writes always
        // go ahead, as do writes whose service key exists in the image.
        var service = ServiceStartControl.ServiceNameOf(path);
        if (service is null || _registry.KeyExists(path)) return false;
        _log.LogInformation($"The image has no {service} service, so its setting is left for setup");
        return true;
    }

    /// <summary>No services run against a mounted image.</summary>
    private sealed class NoServiceControl : IServiceStartControl
    {
        public void Apply(string serviceName, int start) { }
    }
}
