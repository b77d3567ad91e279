/*
 * Lists the ids of the machine's network interfaces other than loopback and tunnel ones, which
 * SetDns uses as registry subkey names. It also sends the Dnscache service a parameter-change
 * control through the Service Control Manager.
 */
namespace Jaltanix.Infrastructure.Features.Optimize.Services;

using System.Net.NetworkInformation;
using Windows.Win32;
using Jaltanix.Core.Features.Common.Interfaces;

internal sealed class NetworkAdapters : INetworkAdapters
{
    private const uint ScManagerConnect = 0x0001;
    private const uint ServicePauseContinue = 0x0040;
    private const uint ServiceControlParamChange = 0x0006;

    public IEnumerable<string> Ids()
        => NetworkInterface.GetAllNetworkInterfaces()
            .Where(n => n.NetworkInterfaceType is not NetworkInterfaceType.Loopback
                                               and not NetworkInterfaceType.Tunnel)
            .Select(n => n.Id);

    public bool NudgeDnsClient()
    {
        // Tells the running DNS Client service that its parameters changed, without restarting it.
        using var manager = PInvoke.OpenSCManager(null, null, ScManagerConnect);
        using var service = PInvoke.OpenService(manager, "Dnscache", ServicePauseContinue);
        // If OpenService fails, the handle is invalid and the method returns false without calling
        // ControlService.
        return !service.IsInvalid
            && PInvoke.ControlService(service, ServiceControlParamChange, out _);
    }
}
