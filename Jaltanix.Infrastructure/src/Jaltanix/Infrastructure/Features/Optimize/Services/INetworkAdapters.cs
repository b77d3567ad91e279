namespace Jaltanix.Infrastructure.Features.Optimize.Services;

internal interface INetworkAdapters
{
    /// <summary>The ids of the network adapters, as their registry subkeys name them.</summary>
    IEnumerable<string> Ids();

    /// <summary>Tells the DNS Client service to re-read its parameters.</summary>
    bool NudgeDnsClient();
}
