namespace Jaltanix.Infrastructure.Features.Common.Services;

internal interface IServiceStartControl
{
    /// <summary>Sets a service's start type now and starts or stops it to match.</summary>
    void Apply(string serviceName, int start);
}
