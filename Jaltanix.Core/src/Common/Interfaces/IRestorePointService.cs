namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>System Restore points.</summary>
public interface IRestorePointService
{
    /// <summary>Creates a restore point: 0 when it was made, else the Windows error code.</summary>
    Task<uint> CreateAsync(string description);
}
