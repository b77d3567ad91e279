using Jaltanix.Core.Features.WimUtil.Models;

namespace Jaltanix.Core.Features.WimUtil.Interfaces;

/// <summary>
/// Disk operations through the Windows Storage API. Each call that changes a disk takes its
/// number and its unique id, and refuses when they no longer name the same disk.
/// </summary>
public interface IStorageOperations
{
    IReadOnlyList<RemovableDrive> GetDisks();

    IReadOnlyList<char> GetDriveLetters(int diskNumber);

    void Clear(int diskNumber, string uniqueId);

    void EnsureMbr(int diskNumber, string uniqueId);

    /// <returns>The partition number.</returns>
    int CreateBootPartition(int diskNumber, string uniqueId, long sizeBytes);

    /// <returns>The partition number of a partition over the rest of the disk.</returns>
    int CreateInstallPartition(int diskNumber, string uniqueId);

    void Format(int diskNumber, string uniqueId, int partitionNumber, string fileSystem, string label);

    char AssignDriveLetter(int diskNumber, string uniqueId, int partitionNumber);

    void VerifyDisk(int diskNumber, string uniqueId);
}
