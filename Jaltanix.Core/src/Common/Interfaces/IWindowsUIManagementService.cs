namespace Jaltanix.Core.Features.Common.Interfaces;

public interface IWindowsUIManagementService
{
    /// <summary>Tells running programs that the environment variables changed.</summary>
    void BroadcastEnvironmentChange();
}
