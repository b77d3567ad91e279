namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>Applies setting choices to this machine.</summary>
public interface ISettingApplicationService;
