using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>Tells the running programs that the environment changed, as the system's own dialog does.</summary>
internal sealed class WindowsUIManagementService : IWindowsUIManagementService
{
    public void BroadcastEnvironmentChange() => ExplorerRestartService.BroadcastSettingChange("Environment");
}
