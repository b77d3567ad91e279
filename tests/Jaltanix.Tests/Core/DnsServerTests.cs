using Jaltanix.Core.Features.Common.Catalog;
using Xunit;

namespace Jaltanix.Tests.Core;

public class DnsServerTests
{
    [Theory]
    [InlineData("1.1.1.1", true, false)]
    [InlineData(" 9.9.9.9 ", true, false)]
    [InlineData("10.1", false, false)]          // a short form IPAddress accepts
    [InlineData("2606:4700::1111", false, true)]
    [InlineData("fe80::1%3", false, false)]     // a scoped address
    [InlineData("dns.example", false, false)]
    public void Addresses_are_checked_by_family(string text, bool ipv4, bool ipv6)
    {
        Assert.Equal(ipv4, DnsAddress.IsIPv4(text));
        Assert.Equal(ipv6, DnsAddress.IsIPv6(text));
    }

    [Theory]
    [InlineData("https://dns.example/dns-query", true)]
    [InlineData("http://dns.example/dns-query", false)]
    [InlineData("dns.example/dns-query", false)]
    public void A_template_is_an_absolute_https_url(string text, bool valid) =>
        Assert.Equal(valid, DnsAddress.IsTemplate(text));

    [Theory]
    [InlineData(DohMode.Off, false, 0x0)]
    [InlineData(DohMode.Automatic, false, 0x11)]
    [InlineData(DohMode.Automatic, true, 0x15)]
    [InlineData(DohMode.Manual, false, 0x2)]
    [InlineData(DohMode.Manual, true, 0x6)]
    public void DoH_flags_encode_and_decode(DohMode mode, bool fallback, long flags)
    {
        var server = mode == DohMode.Off ? new DnsServer("1.1.1.1") : new DnsServer("1.1.1.1", mode, "https://t.example/q", fallback);

        Assert.Equal(flags, server.DohFlags);
        Assert.Equal(server, DnsServer.FromFlags("1.1.1.1", flags, "https://t.example/q"));
    }

    [Fact]
    public void A_word_with_both_mode_bits_decodes_as_manual() =>
        Assert.Equal(DohMode.Manual, DnsServer.FromFlags("1.1.1.1", 0x3, null).Doh);
}
