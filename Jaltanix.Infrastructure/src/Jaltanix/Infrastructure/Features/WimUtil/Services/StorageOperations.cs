using System.Management;
using Jaltanix.Core.Features.WimUtil.Interfaces;
using Jaltanix.Core.Features.WimUtil.Models;

namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>
/// Disk work through the Windows Storage Management API (MSFT_Disk, MSFT_Partition, MSFT_Volume).
/// Every call names the disk by number and unique id, and is refused when they no longer meet.
/// </summary>
internal sealed class StorageOperations : IStorageOperations
{
    private const string StorageScope = @"\\.\root\Microsoft\Windows\Storage";
    // MSFT_Disk.PartitionStyle.
    private const ushort Raw = 0;
    private const ushort Mbr = 1;
    // MBR partition types: FAT32 (LBA) and IFS, which NTFS uses.
    private const ushort Fat32Lba = 0x0C;
    private const ushort Ifs = 0x07;

    // MSFT_Disk.BusType, by value.
    private static readonly string[] BusTypes =
    [
        "Unknown", "SCSI", "ATAPI", "ATA", "1394", "SSA", "Fibre Channel", "USB", "RAID", "iSCSI",
        "SAS", "SATA", "SD", "MMC", "Virtual", "File Backed Virtual", "Storage Spaces", "NVMe",
    ];

    public IReadOnlyList<RemovableDrive> GetDisks()
    {
        // The Storage API has no removable flag; Win32_DiskDrive's media type tells a flash drive
        // from a USB hard drive.
        var removable = Query(@"\\.\root\cimv2", "SELECT Index, MediaType FROM Win32_DiskDrive")
            .Where(d => ((string?)d["MediaType"])?.StartsWith("Removable", StringComparison.OrdinalIgnoreCase) == true)
            .Select(d => Convert.ToInt32(d["Index"]))
            .ToHashSet();
        return [.. Query(StorageScope, "SELECT * FROM MSFT_Disk").Select(d =>
        {
            var number = Convert.ToInt32(d["Number"]);
            var bus = Convert.ToInt32(d["BusType"]);
            return new RemovableDrive(number, (string?)d["FriendlyName"] ?? string.Empty,
                bus >= 0 && bus < BusTypes.Length ? BusTypes[bus] : bus.ToString(),
                Convert.ToInt64(d["Size"]), d["IsSystem"] is true, d["IsBoot"] is true, removable.Contains(number),
                (string?)d["UniqueId"]);
        })];
    }

    public IReadOnlyList<char> GetDriveLetters(int diskNumber) =>
        [.. Query(StorageScope, $"SELECT DriveLetter FROM MSFT_Partition WHERE DiskNumber = {diskNumber}")
            .Select(p => Convert.ToChar(p["DriveLetter"]))
            .Where(letter => letter != '\0')];

    public void Clear(int diskNumber, string uniqueId)
    {
        var disk = Disk(diskNumber, uniqueId);
        // A disk never initialized has nothing to clear, and the call fails on it.
        if (Convert.ToUInt16(disk["PartitionStyle"]) != Raw)
            Invoke(disk, "Clear", ("RemoveData", true), ("RemoveOEM", true), ("ZeroOutEntireDisk", false));
    }

    public void EnsureMbr(int diskNumber, string uniqueId)
    {
        var disk = Disk(diskNumber, uniqueId);
        var style = Convert.ToUInt16(disk["PartitionStyle"]);
        if (style == Raw)
            Invoke(disk, "Initialize", ("PartitionStyle", Mbr));
        else if (style != Mbr)
            Invoke(disk, "ConvertStyle", ("PartitionStyle", Mbr));
    }

    public int CreateBootPartition(int diskNumber, string uniqueId, long sizeBytes) =>
        PartitionNumberOf(Invoke(Disk(diskNumber, uniqueId), "CreatePartition",
            ("Size", (ulong)sizeBytes), ("MbrType", Fat32Lba), ("IsActive", true)));

    public int CreateInstallPartition(int diskNumber, string uniqueId) =>
        PartitionNumberOf(Invoke(Disk(diskNumber, uniqueId), "CreatePartition",
            ("UseMaximumSize", true), ("MbrType", Ifs)));

    public void Format(int diskNumber, string uniqueId, int partitionNumber, string fileSystem, string label)
    {
        var volume = Partition(diskNumber, uniqueId, partitionNumber).GetRelated("MSFT_Volume").Cast<ManagementObject>().FirstOrDefault()
            ?? throw new IOException($"Partition {partitionNumber} of disk {diskNumber} has no volume to format");
        Invoke(volume, "Format", ("FileSystem", fileSystem), ("FileSystemLabel", label), ("Full", false), ("Force", true));
    }

    public char AssignDriveLetter(int diskNumber, string uniqueId, int partitionNumber)
    {
        var partition = Partition(diskNumber, uniqueId, partitionNumber);
        // Windows may have given the new partition a letter already.
        if (Convert.ToChar(partition["DriveLetter"]) is not '\0' and var letter)
            return letter;
        Invoke(partition, "AddAccessPath", ("AssignDriveLetter", true));
        return Convert.ToChar(Partition(diskNumber, uniqueId, partitionNumber)["DriveLetter"]) is not '\0' and var assigned
            ? assigned
            : throw new IOException($"Partition {partitionNumber} of disk {diskNumber} got no drive letter");
    }

    public void VerifyDisk(int diskNumber, string uniqueId) => Disk(diskNumber, uniqueId);

    private static ManagementObject Disk(int diskNumber, string uniqueId) =>
        Query(StorageScope, $"SELECT * FROM MSFT_Disk WHERE Number = {diskNumber}")
            .FirstOrDefault(d => (string?)d["UniqueId"] == uniqueId)
        ?? throw new InvalidOperationException($"Disk {diskNumber} is no longer the disk that was chosen");

    private static ManagementObject Partition(int diskNumber, string uniqueId, int partitionNumber)
    {
        Disk(diskNumber, uniqueId);
        return Query(StorageScope, $"SELECT * FROM MSFT_Partition WHERE DiskNumber = {diskNumber} AND PartitionNumber = {partitionNumber}")
            .FirstOrDefault() ?? throw new IOException($"Disk {diskNumber} has no partition {partitionNumber}");
    }

    private static List<ManagementObject> Query(string scope, string query)
    {
        using var searcher = new ManagementObjectSearcher(scope, query);
        return [.. searcher.Get().Cast<ManagementObject>()];
    }

    // The Storage API's methods answer 0 for success and an error number otherwise.
    private static ManagementBaseObject Invoke(ManagementObject target, string method, params (string Name, object Value)[] arguments)
    {
        var inputs = target.GetMethodParameters(method);
        foreach (var (name, value) in arguments)
            inputs[name] = value;
        var outputs = target.InvokeMethod(method, inputs, null);
        var code = Convert.ToUInt32(outputs["ReturnValue"]);
        return code == 0 ? outputs : throw new IOException($"{target.ClassPath.ClassName}.{method} failed with {code}");
    }

    private static int PartitionNumberOf(ManagementBaseObject created) =>
        Convert.ToInt32(((ManagementBaseObject)created["CreatedPartition"])["PartitionNumber"]);
}
