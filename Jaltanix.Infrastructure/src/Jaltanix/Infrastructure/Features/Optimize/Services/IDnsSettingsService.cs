using Jaltanix.Core.Features.Common.Catalog;

namespace Jaltanix.Infrastructure.Features.Optimize.Services;

internal interface IDnsSettingsService
{
    /// <summary>Sets the servers on every adapter; an empty list goes back to DHCP.</summary>
    bool SetDns(IReadOnlyList<DnsServer> servers);
}
