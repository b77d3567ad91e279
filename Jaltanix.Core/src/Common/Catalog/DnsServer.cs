namespace Jaltanix.Core.Features.Common.Catalog;

// One DNS server in a network adapter's preference list.
public sealed record DnsServer(string Address, DohMode Doh = DohMode.Off, string? Template = null, bool Fallback = false)
{
    private const long AutomaticFlag = 0x1;
    /// <summary>
    /// Written for Automatic and includes the 0x1 bit that decoding tests. With Fallback this
    /// becomes 0x15; Manual with Fallback is 0x6.
    /// </summary>
    private const long AutomaticFlags = 0x11;
    private const long ManualFlag = 0x2;
    private const long FallbackFlag = 0x4;

    // Address family is derived from the address, so no separate AddressFamily column is needed.
    public bool IsIPv6 => DnsAddress.IsIPv6(Address);

    // Manual sets 0x2, Automatic sets 0x11; Fallback adds 0x4.  Off omits DoH entirely.
    public long DohFlags => Doh switch
    {
        DohMode.Off       => 0x0,
        DohMode.Automatic => AutomaticFlags | (Fallback ? FallbackFlag : 0x0),
        _                 => ManualFlag | (Fallback ? FallbackFlag : 0x0),
    };

    // Decode the flag word the OS reports back when enumerating existing per-server DNS.
    public static DnsServer FromFlags(string address, long flags, string? template)
    {
        // Manual is tested first, so a word carrying both 0x2 and 0x1 decodes as Manual.
        var doh = (flags & ManualFlag) != 0 ? DohMode.Manual : (flags & AutomaticFlag) != 0 ? DohMode.Automatic : DohMode.Off;
        // An Off result drops the template and fallback bit.
        return doh == DohMode.Off ? new(address) : new(address, doh, template, (flags & FallbackFlag) != 0);
    }
}
