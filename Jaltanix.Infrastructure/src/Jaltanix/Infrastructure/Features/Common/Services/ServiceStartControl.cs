/*
 * Changes a Windows service's start type through the service control manager, then tries to bring
 * its running state in line. ServiceNameOf extracts a service name from a registry path, Apply
 * writes the start type via ChangeStartType and then stops or starts the service, and failures are
 * logged as warnings.
 */
using System;
using System.ServiceProcess;
using System.Text.RegularExpressions;
using Jaltanix.Core.Features.Common.Interfaces;
using Windows.Win32;
using Windows.Win32.System.Services;

namespace Jaltanix.Infrastructure.Features.Common.Services;

internal sealed class ServiceStartControl : IServiceStartControl
{
    /// <summary>
    /// Matches only a direct child of the Services key, case-insensitively; a deeper path such as
    /// one ending in Services\Foo\Parameters fails because the group excludes backslashes.
    /// </summary>
    private static readonly Regex ServiceKeyRegex = new(
        @"^HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Services\\([^\\]+)$",
        RegexOptions.IgnoreCase | RegexOptions.Compiled);
    private const int Automatic = 2;
    private const int Disabled = 4;

    private readonly ILogService log;

    public ServiceStartControl(ILogService log)
    {
        this.log = log;
    }

    internal static string? ServiceNameOf(string path)
    {
        Match match = ServiceKeyRegex.Match(path);
        return match.Success ? match.Groups[1].Value : null;
    }

    public void Apply(string serviceName, int start)
    {
        try
        {
            // A refused configuration change returns before any stop or start is attempted.
            if (!ChangeStartType(serviceName, start))
            {
                log.Log(Core.Features.Common.Enums.LogLevel.Warning,
                    $"The service manager did not take the new start type for {serviceName}; it applies after a restart");
                return;
            }

            using var controller = new ServiceController(serviceName);
            // Only Disabled and Automatic change the running state; any other start value changes
            // configuration only.
            if (start == Disabled && controller.Status is not (ServiceControllerStatus.Stopped or ServiceControllerStatus.StopPending))
                controller.Stop(false);
            else if (start == Automatic && controller.Status == ServiceControllerStatus.Stopped)
                controller.Start();
        }
        catch (Exception exception)
        {
            log.Log(Core.Features.Common.Enums.LogLevel.Warning,
                $"Could not change {serviceName} live: {exception.Message}");
        }
    }

    private static unsafe bool ChangeStartType(string serviceName, int start)
    {
        using var manager = PInvoke.OpenSCManager(null, null, PInvoke.SC_MANAGER_CONNECT);
        using var service = PInvoke.OpenService(manager, serviceName, PInvoke.SERVICE_CHANGE_CONFIG);
        // A failed OpenService yields an invalid handle and returns false instead of throwing; the
        // null arguments leave the service's other settings unchanged.
        return !service.IsInvalid && PInvoke.ChangeServiceConfig(service,
            ENUM_SERVICE_TYPE.SERVICE_NO_CHANGE, (SERVICE_START_TYPE)start,
            SERVICE_ERROR.SERVICE_NO_CHANGE, null, null, null, null, null, null, null);
    }
}
