namespace Jaltanix.Core.Features.WimUtil.Models;

/// <summary>A disk a USB medium can be written to. A record, so a fresh listing compares equal by value.</summary>
public sealed record RemovableDrive(
    int DiskNumber,
    string Model,
    string BusType,
    long SizeBytes,
    bool IsSystemDisk,
    bool IsBoot,
    bool HasRemovableMedia,
    string? UniqueId)
{
    public double SizeGigabytes => SizeBytes / 1_073_741_824.0;
}
