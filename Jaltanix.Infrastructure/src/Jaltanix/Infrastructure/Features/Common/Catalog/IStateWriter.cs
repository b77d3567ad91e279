/*
 * Declares the writes an apply plan can make, so ApplyExecutor can run the same ops against
 * whichever writer it is handed. WindowsStateWriter is the one shown that writes to this machine.
 */
using Jaltanix.Core.Features.Common.Catalog;

namespace Jaltanix.Infrastructure.Features.Common.Catalog;

/// <summary>
/// Where apply ops land: one member per kind of write. Each returns false when its write failed.
/// </summary>
internal interface IStateWriter
{
    bool WriteRegistry(RegTarget target, string path, object value);

    bool DeleteRegistry(RegTarget target, string path);

    bool EnsureRegistryKey(RegTarget target, string path);

    /// <summary>
    /// UnlockKey undoes LockKey. In WindowsStateWriter a missing key counts as unlocked but cannot
    /// be locked.
    /// </summary>
    bool UnlockKey(RegTarget target, string path);

    bool LockKey(RegTarget target, string path);

    bool SetRegistryBit(RegTarget target, string path, int byteIndex, byte bitMask, bool set);

    bool SetRegistryByte(RegTarget target, string path, int byteIndex, byte value);

    bool SetRegistryStringFlag(RegTarget target, string path, int flagMask, int absentBase, bool set);

    bool SetRegistryListItem(RegTarget target, string path, string prefix, string item, bool present);

    bool SetRegistryComposite(RegTarget target, string path, string compositeKey, string subValue);

    /// <summary>
    /// The write goes to each direct subkey of parentPath, not to parentPath itself. In
    /// WindowsStateWriter any failing subkey fails the call, and a parent with no subkeys succeeds.
    /// </summary>
    bool WriteRegistryPerSubkey(RegTarget target, string parentPath, object value);

    bool DeleteRegistryPerSubkey(RegTarget target, string parentPath);

    bool SetTask(TaskTarget target, bool enabled);

    bool WritePowerCfgValue(PowerCfgTarget target, PowerContext context, int value);

    bool ActivatePowerPlan(string guid);

    bool SetSlideshow(DesktopSlideshowTarget target, string folder);

    bool SetDns(IReadOnlyList<DnsServer> servers);

    bool RunEffect(Effect effect);
}
