/*
 * Checks how StorageApiUsbMediaWriter splits a media tree across a FAT32 boot partition and an
 * NTFS install partition on a USB stick. One Storage fake plays both the disk API and the copier.
 * It appends each partition step, and each copy with the files it lets through, to the shared
 * _calls list, which the tests compare with an exact expected sequence. Write builds a small
 * in-memory tree whose two image sizes each test picks. One case sends an oversize install image
 * to NTFS only; the other expects a refusal before any disk change.
 */
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.WimUtil.Interfaces;
using Jaltanix.Core.Features.WimUtil.Models;
using Jaltanix.Infrastructure.Features.Common.Services;
using Jaltanix.Infrastructure.Features.WimUtil.Services;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class UsbMediaWriterTests
{
    /// <summary>
    /// 2^30 bytes, so 5 * GB is a five-gibibyte image.
    /// </summary>
    private const long GB = 1L << 30;
    // "/w/" then Windows separators: relative paths come out as "sources\boot.wim" on any system.
    private const string Work = "/w";

    /// <summary>
    /// The target: disk 3, 32 GB, on USB; its UniqueId is the one VerifyDisk insists on.
    /// </summary>
    private static readonly RemovableDrive Stick = new(3, "Stick", "USB", 32 * GB, false, false, true, "USBSTOR-3");

    /// <summary>
    /// Shared by Write and the Storage fake and read after each case; it stays empty when Write
    /// throws before erasing.
    /// </summary>
    private readonly List<string> _calls = [];

    /// <summary>
    /// Lays out bootmgr, both images and the EFI loader, varying only the image sizes, then writes
    /// them to Stick with no boot-file replacements and no progress sink.
    /// </summary>
    private void Write(long bootWim, long installWim)
    {
        var files = new MemoryFiles()
            .With(Work + "/bootmgr", 1)
            .With(Work + "/sources\\boot.wim", bootWim)
            .With(Work + "/sources\\install.wim", installWim)
            .With(Work + "/efi\\boot\\bootx64.efi", 1);
        var storage = new Storage(_calls);
        new StorageApiUsbMediaWriter(storage, storage, files, new LocalizationService(), new FakeLog())
            .Write(Stick, Work, BootFileReplacements.None, null, CancellationToken.None);
    }

    [Fact]
    public void An_install_image_past_fat32s_file_limit_goes_to_the_ntfs_partition_only()
    {
        Write(bootWim: GB / 2, installWim: 5 * GB);

        // The boot partition gets 2 GB. The FAT32 copy to E: leaves out the 5 GB install.wim,
        // while the NTFS copy to F: takes everything but the EFI loader.
        Assert.Equal(["Clear", $"CreateBootPartition {2 * GB}", "CreateInstallPartition", "Format 1 FAT32 WINBOOT", "Format 2 NTFS WINSETUP",
                @"copy E:\ bootmgr sources\boot.wim efi\boot\bootx64.efi",
                @"copy F:\ bootmgr sources\boot.wim sources\install.wim"],
            _calls);
    }

    [Fact]
    public void Boot_files_past_the_fat32_partition_are_refused_before_the_drive_is_erased()
    {
        // A 3 GB boot.wim cannot fit the FAT32 side, so Write must throw; the empty call list
        // proves Clear never ran.
        Assert.Throws<InvalidOperationException>(() => Write(bootWim: 3 * GB, installWim: GB));
        Assert.Empty(_calls);
    }

    /// <summary>One disk; records the changes made to it and what each copy takes.</summary>
    private sealed class Storage(List<string> calls) : IStorageOperations, IMediaCopier
    {
        /// <summary>
        /// Pre-incremented, so the boot partition is numbered 1 and the install partition 2,
        /// matching the Format entries.
        /// </summary>
        private int _partitions;
        /// <summary>
        /// Pre-incremented on each assignment, so partition 1 gets E and partition 2 gets F.
        /// </summary>
        private char _letter = 'D';

        /// <summary>
        /// Stick plus a system NVMe disk numbered 0, so the writer has to pick the stick by its
        /// identity rather than take the first disk.
        /// </summary>
        public IReadOnlyList<RemovableDrive> GetDisks() => [Stick, Stick with { DiskNumber = 0, BusType = "NVMe", IsSystemDisk = true }];
        public IReadOnlyList<char> GetDriveLetters(int diskNumber) => [];
        public void Clear(int diskNumber, string uniqueId) => calls.Add("Clear");
        public void EnsureMbr(int diskNumber, string uniqueId) { }
        public int CreateBootPartition(int diskNumber, string uniqueId, long sizeBytes)
        {
            calls.Add($"CreateBootPartition {sizeBytes}");
            return ++_partitions;
        }
        public int CreateInstallPartition(int diskNumber, string uniqueId)
        {
            calls.Add("CreateInstallPartition");
            return ++_partitions;
        }
        public void Format(int diskNumber, string uniqueId, int partitionNumber, string fileSystem, string label) =>
            calls.Add($"Format {partitionNumber} {fileSystem} {label}");
        public char AssignDriveLetter(int diskNumber, string uniqueId, int partitionNumber) => ++_letter;
        /// <summary>
        /// Fails from inside the writer if any verification names a disk other than Stick.
        /// </summary>
        public void VerifyDisk(int diskNumber, string uniqueId) => Assert.Equal(Stick.UniqueId, uniqueId);

        /// <summary>
        /// Records the destination and which of the four known relative paths pass the writer's
        /// exclude filter. Each path is offered as source + "/" + its backslash name, matching the
        /// layout Write built.
        /// </summary>
        public void CopyTree(string source, string destination, Func<string, bool> exclude, long bytesTotal, long bytesDone,
            IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken) =>
            calls.Add($"copy {destination} " + string.Join(' ',
                new[] { "bootmgr", @"sources\boot.wim", @"sources\install.wim", @"efi\boot\bootx64.efi" }
                    .Where(relative => !exclude(source + "/" + relative))));
    }
}
