/*
 * Writes a DNS server list into the IPv4 and IPv6 interface keys of each adapter that has an IPv4
 * Tcpip key, rewrites its per-server DNS-over-HTTPS subkeys under Dnscache, then asks the DNS
 * Client service to reload. SetDns walks the adapter ids, leaves statically addressed adapters
 * alone when clearing, and hands each adapter to WriteDoh. Read rebuilds the list from the same
 * keys through ReadFamily. DohKey is the one place that lays out the DoH path, so reads and writes
 * agree.
 */
namespace Jaltanix.Infrastructure.Features.Optimize.Services;

using Microsoft.Win32;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Constants;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Interfaces;

/// Sets and reads the DNS servers an adapter uses, and their encrypted ("DNS over HTTPS") variants.
internal sealed class DnsSettingsService : IDnsSettingsService
{
    private readonly IWindowsRegistryService _registry;
    private readonly INetworkAdapters _adapters;
    private readonly ILogService _log;

    internal const string Interfaces = $@"{Hives.LocalMachine}\SYSTEM\CurrentControlSet\Services\Tcpip\Parameters\Interfaces";
    internal const string Interfaces6 = $@"{Hives.LocalMachine}\SYSTEM\CurrentControlSet\Services\Tcpip6\Parameters\Interfaces";
    /// <summary>
    /// DohKey adds the adapter and a Doh or Doh6 subkey under this key, and each server address
    /// becomes its own subkey below that.
    /// </summary>
    internal const string InterfaceDoh = $@"{Hives.LocalMachine}\SYSTEM\CurrentControlSet\Services\Dnscache\InterfaceSpecificParameters";
    /// <summary>
    /// Only read: WriteDoh takes a server's Template from here when the server is not in manual
    /// mode.
    /// </summary>
    internal const string WellKnownServers = $@"{Hives.LocalMachine}\SYSTEM\CurrentControlSet\Services\Dnscache\Parameters\DohWellKnownServers";

    public DnsSettingsService(
        IWindowsRegistryService reg,
        INetworkAdapters adapters,
        ILogService log)
    {
        _registry = reg;
        _adapters = adapters;
        _log = log;
    }

    public bool SetDns(IReadOnlyList<DnsServer> servers)
    {
        var ok = true;
        // Only adapters with an IPv4 Tcpip key are touched, and the IPv6 key is written only where
        // it exists.
        foreach (var adapter in _adapters.Ids().Where(id =>
                    _registry.KeyExists($@"{Interfaces}\{id}")))
        {
            if (servers.Count == 0)
            {
                // An empty server list means "go back to DHCP". But a manual IP address
                // needs its own DNS servers, and deleting them would cut its DNS off.
                var dhcp = _registry.GetValue($@"{Interfaces}\{adapter}", "EnableDHCP");
                // A missing EnableDHCP value is not an int, so such an adapter is cleared as if it
                // used DHCP.
                if (dhcp is int and 0)
                {
                    _log.Log(LogLevel.Warning,
                        $"Kept the DNS servers of adapter {adapter}: it has a manual IP address, which needs them");
                    continue;
                }
            }

            // A failed write only clears ok and never stops the loop, so every adapter is still
            // tried. With an empty list this writes an empty string.
            ok &= _registry.SetValue(
                $@"{Interfaces}\{adapter}", "NameServer",
                Join(servers, ipv6: false), RegistryValueKind.String);

            if (_registry.KeyExists($@"{Interfaces6}\{adapter}" ))
            {
                ok &= _registry.SetValue($@"{Interfaces6}\{adapter}", "NameServer",
                    Join(servers, ipv6: true), RegistryValueKind.String);
            }

            ok &= WriteDoh(adapter, servers);
        }

        // The DNS Client service otherwise only re-reads these on reconnect. A parameter-change
        // notice makes it apply the change at once.
        if (!_adapters.NudgeDnsClient())
        {
            _log.Log(LogLevel.Warning,
                "The DNS Client service did not take the new settings; they apply on the next reconnect");
        }

        return ok;
    }

    internal static IReadOnlyList<DnsServer> Read(IWindowsRegistryService reg, string adapter)
    {
        var all = new List<DnsServer>();
        all.AddRange(ReadFamily(reg, adapter, ipv6: false));
        all.AddRange(ReadFamily(reg, adapter, ipv6: true));
        // IPv4 servers come first, then IPv6, each in the order NameServer lists them.
        return [.. all];
    }

    internal static string DohKey(string adapter, bool ipv6)
        => $@"{InterfaceDoh}\{adapter}\DohInterfaceSettings\{(ipv6 ? "Doh6" : "Doh")}";

    private static string Join(IReadOnlyList<DnsServer> servers, bool ipv6)
        => string.Join(",", servers.Where(s => s.IsIPv6 == ipv6).Select(s => s.Address));

    private static IEnumerable<DnsServer> ReadFamily(IWindowsRegistryService reg, string adapter, bool ipv6)
    {
        var addresses = (reg.GetValue($@"{(ipv6 ? Interfaces6 : Interfaces)}\{adapter}", "NameServer") as string ?? "")
            .Split([',', ' '], StringSplitOptions.RemoveEmptyEntries)
            .Where(a => ipv6 ? DnsAddress.IsIPv6(a) : DnsAddress.IsIPv4(a));

        foreach (var address in addresses)
        {
            var key = $@"{DohKey(adapter, ipv6)}\{address}";
            // A server with no DohFlags value gets flags 0, and FromFlags decides what that means.
            var flags = reg.GetValue(key, "DohFlags") is { } v ? Convert.ToInt64(v) : 0L;
            yield return DnsServer.FromFlags(address, flags, reg.GetValue(key, "DohTemplate") as string);
        }
    }

    private bool WriteDoh(string adapter, IReadOnlyList<DnsServer> servers)
    {
        // Rewrite the whole subkey rather than merge: a leftover template from an automatic
        // switch would otherwise outlive the server it belongs to.
        _registry.DeleteKey(DohKey(adapter, false));
        // The results of these deletes do not feed into the returned flag.
        _registry.DeleteKey(DohKey(adapter, true));

        var ok = true;
        // Servers with DoH off get no subkey, and the deletes above have removed any old one.
        foreach (var s in servers.Where(s => s.Doh != DohMode.Off))
        {
            var key = $@"{DohKey(adapter, s.IsIPv6)}\{s.Address}";
            var template = s.Doh == DohMode.Manual
                ? s.Template
                // A well-known server brings its own template; reuse it when one is there.
                : _registry.GetValue($@"{WellKnownServers}\{s.Address}", "Template") as string;

            // The && skips SetValue when the key can't be created. A null template leaves the
            // subkey with DohFlags and no DohTemplate.
            ok &= _registry.CreateKey(key) && _registry.SetValue(key, "DohFlags", s.DohFlags, RegistryValueKind.QWord);
            if (template != null)
            {
                ok &= _registry.SetValue(key, "DohTemplate", template, RegistryValueKind.String);
            }
        }

        return ok;
    }
}
