using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Infrastructure.Features.Optimize.Services;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class DnsSettingsServiceTests
{
    private const string Adapter = "{0A}";

    private sealed class OneAdapter : INetworkAdapters
    {
        public IEnumerable<string> Ids() => [Adapter, "{NO-TCPIP-KEY}"];
        public bool NudgeDnsClient() => true;
    }

    [Fact]
    public void Servers_are_written_per_family_with_their_doh_keys_and_read_back()
    {
        var registry = new FakeRegistry();
        registry.CreateKey($@"{DnsSettingsService.Interfaces}\{Adapter}");
        registry.CreateKey($@"{DnsSettingsService.Interfaces6}\{Adapter}");
        // A well-known server brings its template from Windows' own list.
        registry.SetValue($@"{DnsSettingsService.WellKnownServers}\1.1.1.1", "Template", "https://cloudflare-dns.com/dns-query",
            Microsoft.Win32.RegistryValueKind.String);
        var service = new DnsSettingsService(registry, new OneAdapter(), new FakeLog());

        Assert.True(service.SetDns([
            new DnsServer("1.1.1.1", DohMode.Automatic),
            new DnsServer("2606:4700:4700::1111"),
            new DnsServer("9.9.9.9", DohMode.Manual, "https://dns.quad9.net/dns-query", Fallback: true)]));

        Assert.Equal("1.1.1.1,9.9.9.9", registry.GetValue($@"{DnsSettingsService.Interfaces}\{Adapter}", "NameServer"));
        Assert.Equal("2606:4700:4700::1111", registry.GetValue($@"{DnsSettingsService.Interfaces6}\{Adapter}", "NameServer"));
        Assert.False(registry.KeyExists($@"{DnsSettingsService.Interfaces}\{{NO-TCPIP-KEY}}"));
        Assert.Equal(
            [new DnsServer("1.1.1.1", DohMode.Automatic, "https://cloudflare-dns.com/dns-query"),
             new DnsServer("9.9.9.9", DohMode.Manual, "https://dns.quad9.net/dns-query", Fallback: true),
             new DnsServer("2606:4700:4700::1111")],
            DnsSettingsService.Read(registry, Adapter));
    }

    [Fact]
    public void Clearing_keeps_the_servers_of_an_adapter_with_a_manual_address()
    {
        var registry = new FakeRegistry();
        var key = $@"{DnsSettingsService.Interfaces}\{Adapter}";
        registry.SetValue(key, "EnableDHCP", 0, Microsoft.Win32.RegistryValueKind.DWord);
        registry.SetValue(key, "NameServer", "8.8.8.8", Microsoft.Win32.RegistryValueKind.String);
        var log = new FakeLog();

        Assert.True(new DnsSettingsService(registry, new OneAdapter(), log).SetDns([]));

        Assert.Equal("8.8.8.8", registry.GetValue(key, "NameServer"));
        Assert.Contains(log.Lines, line => line.StartsWith("Warning: Kept the DNS servers"));
    }
}
