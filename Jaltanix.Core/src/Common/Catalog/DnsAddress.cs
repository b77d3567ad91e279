/*
 * Checks whether one line of user text is an IPv4 address, an IPv6 address without a zone index,
 * or an absolute https URL, trimming whitespace before parsing.
 */
using System.Net;
using System.Net.Sockets;

namespace Jaltanix.Core.Features.Common.Catalog;

// Shape validation for user-entered custom DNS, per line.
public static class DnsAddress
{
    public static bool IsIPv4(string text)
    {
        var s = text.Trim();
        // Requiring four dot-separated parts rejects short forms that IPAddress.TryParse accepts,
        // such as "10.1".
        return s.Split('.').Length == 4 && IPAddress.TryParse(s, out var ip) && ip.AddressFamily == AddressFamily.InterNetwork;
    }

    /// <summary>
    /// Any '%' (a scope suffix like fe80::1%12) is rejected.
    /// </summary>
    public static bool IsIPv6(string text) =>
        text.Contains(':') && !text.Contains('%') && IPAddress.TryParse(text.Trim(), out var ip) && ip.AddressFamily == AddressFamily.InterNetworkV6;

    // DoH template: an absolute https URL.
    public static bool IsTemplate(string text) =>
        Uri.TryCreate(text.Trim(), UriKind.Absolute, out var u) && u.Scheme == Uri.UriSchemeHttps;
}
