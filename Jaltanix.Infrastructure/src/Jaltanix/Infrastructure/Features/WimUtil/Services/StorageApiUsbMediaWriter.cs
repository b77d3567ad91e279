/*
 * Writes a prepared Windows media folder onto a USB disk as two partitions. Candidate disks come
 * from the storage operations, filtered to non-system, non-boot USB disks. Write checks the target
 * against that list and rejects a target that holds the working folder. It sizes both partitions
 * from the folder's files through UsbWriteLayoutPlanner, and all of this happens before anything
 * is erased. It then partitions and formats the disk, copies the tree to each partition and
 * overlays the replacement boot files, wrapping any failure in UsbMediaErasedException.
 */
using Jaltanix.Core.Features.Common.Exceptions;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.WimUtil.Interfaces;
using Jaltanix.Core.Features.WimUtil.Models;

namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>
/// Writes a Windows USB drive through the Windows Storage API behind
/// <see cref="IStorageOperations"/>:
/// a 2 GB FAT32 partition for the firmware plus an NTFS partition for the Windows
/// installer (see <see cref="UsbWriteLayoutPlanner"/> for the split).
/// </summary>
internal sealed class StorageApiUsbMediaWriter : IUsbMediaWriter
{
    private const string UsbBusType = "USB";
    private const string BootLabel = "WINBOOT";
    private const string InstallLabel = "WINSETUP";

    private readonly IStorageOperations _operations;
    private readonly IMediaCopier _mediaCopier;
    private readonly IFileSystemService _fileSystemService;
    private readonly ILocalizationService _localization;
    private readonly ILogService _logService;

    public StorageApiUsbMediaWriter(IStorageOperations operations, IMediaCopier mediaCopier,
        IFileSystemService fileSystemService, ILocalizationService localization, ILogService logService)
    {
        _operations = operations;
        _mediaCopier = mediaCopier;
        _fileSystemService = fileSystemService;
        _localization = localization;
        _logService = logService;
    }

    /// <summary>
    /// Logs every reported disk, then keeps disks that are neither system nor boot disks and that
    /// report a USB bus type, compared case-insensitively. Unless includeUsbHardDrives is true, a
    /// disk must also report removable media.
    /// </summary>
    public IReadOnlyList<RemovableDrive> GetCandidateTargets(bool includeUsbHardDrives)
    {
        var disks = _operations.GetDisks();
        foreach (var disk in disks)
            _logService.LogInformation($"Disk {disk.DiskNumber}: {disk.Model}, {disk.BusType}, system={disk.IsSystemDisk}, boot={disk.IsBoot}, removable={disk.HasRemovableMedia}");
        return disks
            .Where(disk => !disk.IsSystemDisk && !disk.IsBoot && (includeUsbHardDrives || disk.HasRemovableMedia) && disk.BusType.Equals(UsbBusType, StringComparison.OrdinalIgnoreCase))
            .OrderBy(disk => disk.DiskNumber)
            .ToArray();
    }

    public void Write(RemovableDrive target, string workingDirectory, BootFileReplacements replacements,
        IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken)
    {
        // Every later storage call is addressed by UniqueId, so a disk without one is refused, and
        // the null-forgiving uses below rely on this check.
        if (string.IsNullOrWhiteSpace(target.UniqueId))
            throw new InvalidOperationException($"Disk {target.DiskNumber} ({target.Model}) has no stable identity and cannot be safely erased.");
        // A fresh candidate list, with USB hard drives included, refuses a disk that has since
        // become a system or boot disk or is no longer on the USB bus.
        if (!GetCandidateTargets(includeUsbHardDrives: true).Contains(target))
            throw new InvalidOperationException($"Disk {target.DiskNumber} ({target.Model}) is not a USB flash drive.");
        var sourceRoot = _fileSystemService.GetPathRoot(workingDirectory);
        // Compares the first character of the working folder's root with each letter on the
        // target, ignoring case: a working folder under e:\media fails when the target holds E.
        if (!string.IsNullOrEmpty(sourceRoot) && _operations.GetDriveLetters(target.DiskNumber)
                .Any(letter => char.ToUpperInvariant(letter) == char.ToUpperInvariant(sourceRoot[0])))
            throw new InvalidOperationException(_localization.GetStringOrDefault("WIMUtil_Err_UsbTargetHoldsSource", $"{target.Model} holds the working folder Jaltanix is about to copy from. Move the working folder to another drive first.", target.Model));

        // Relative paths become case-insensitive keys, so two files whose paths differ only in
        // case make ToDictionary throw.
        var sizeByPath = _fileSystemService.GetFiles(workingDirectory, "*", SearchOption.AllDirectories)
            .ToDictionary(file => Path.GetRelativePath(workingDirectory, file), _fileSystemService.GetFileSize, StringComparer.OrdinalIgnoreCase);
        var layout = UsbWriteLayoutPlanner.Plan(sizeByPath);
        if (layout.BootBytes > UsbWriteLayoutPlanner.BootPartitionBytes)
            throw new InvalidOperationException(_localization.GetStringOrDefault(
                "WIMUtil_Err_UsbBootFilesTooLarge",
                "The files the PC starts from (boot.wim and the boot folders) come to "
                    + $"{Gigabytes(layout.BootBytes)} GB, more than the "
                    + $"{Gigabytes(UsbWriteLayoutPlanner.BootPartitionBytes)} GB boot partition holds. "
                    + "Start again from an unmodified Windows ISO.",
                Gigabytes(layout.BootBytes),
                Gigabytes(UsbWriteLayoutPlanner.BootPartitionBytes)));

        // The boot partition is made at its full fixed size, so the drive must hold that plus the
        // installer bytes: 5 GiB of installer files needs 7.0 GB.
        var requiredBytes = UsbWriteLayoutPlanner.BootPartitionBytes + layout.InstallBytes;
        if (target.SizeBytes < requiredBytes)
            throw new InvalidOperationException(_localization.GetStringOrDefault("WIMUtil_Err_UsbDriveTooSmall", $"{target.Model} holds {target.SizeGigabytes:F1} GB but the media needs {Gigabytes(requiredBytes)} GB.", target.Model, target.SizeGigabytes.ToString("F1"), Gigabytes(requiredBytes)));

        cancellationToken.ThrowIfCancellationRequested();
        progress?.Report(new TaskProgressDetail
        {
            StatusText = _localization.GetString("Progress_FormattingUsb"),
            TerminalOutput = $"{target.Model} ({target.SizeGigabytes:F1} GB)",
            IsIndeterminate = true,
        });
        // From here the disk may be partly erased. Cancellation is rethrown with copyStarted true,
        // and any other exception with copyStarted false.
        try
        {
            // Clear, set MBR, create the fixed-size boot partition and then the install partition,
            // format both, and assign letters that become roots such as "F:\".
            _operations.Clear(target.DiskNumber, target.UniqueId!);
            _operations.EnsureMbr(target.DiskNumber, target.UniqueId!);
            var bootPartition = _operations.CreateBootPartition(target.DiskNumber, target.UniqueId!, UsbWriteLayoutPlanner.BootPartitionBytes);
            var installPartition = _operations.CreateInstallPartition(target.DiskNumber, target.UniqueId!);
            _operations.Format(target.DiskNumber, target.UniqueId!, bootPartition, "FAT32", label: BootLabel);
            _operations.Format(target.DiskNumber, target.UniqueId!, installPartition, "NTFS", label: InstallLabel);
            var bootRoot = $"{_operations.AssignDriveLetter(target.DiskNumber, target.UniqueId!, bootPartition)}:\\";
            var installRoot = $"{_operations.AssignDriveLetter(target.DiskNumber, target.UniqueId!, installPartition)}:\\";

            var bytesTotal = layout.BootBytes + layout.InstallBytes;
            _logService.LogInformation($"Writing {layout.BootBytes:N0} bytes to {bootRoot} and {layout.InstallBytes:N0} to {installRoot}");
            // VerifyDisk runs again before each copy stage and before each replacement file.
            _operations.VerifyDisk(target.DiskNumber, target.UniqueId!);
            // The predicate marks paths left out of a copy. This copy leaves out everything not on
            // the boot partition, and the next one leaves out only efi\boot. Both copies share
            // bytesTotal, and the second starts at BootBytes, so progress runs on without a break:
            // with 0.5 GB of boot files and 5 GB of installer files, the installer copy starts at
            // 0.5 of 5.5.
            _mediaCopier.CopyTree(workingDirectory, bootRoot,
                path => !UsbWriteLayoutPlanner.IsOnBootPartition(Path.GetRelativePath(workingDirectory, path)),
                bytesTotal, 0, progress, cancellationToken);
            _operations.VerifyDisk(target.DiskNumber, target.UniqueId!);
            _mediaCopier.CopyTree(workingDirectory, installRoot,
                path => UsbWriteLayoutPlanner.IsLeftOffInstallPartition(Path.GetRelativePath(workingDirectory, path)),
                bytesTotal, layout.BootBytes, progress, cancellationToken);

            // Each replacement overwrites the copy on the partitions the layout gives its path.
            // efi\boot\bootx64.efi lands only on the boot partition, while a file under boot lands
            // on both.
            foreach (var (relativePath, sourcePath) in replacements.Files)
            {
                _operations.VerifyDisk(target.DiskNumber, target.UniqueId!);
                if (UsbWriteLayoutPlanner.IsOnBootPartition(relativePath))
                    _fileSystemService.CopyFile(sourcePath, Path.Combine(bootRoot, relativePath), overwrite: true);
                if (!UsbWriteLayoutPlanner.IsLeftOffInstallPartition(relativePath))
                    _fileSystemService.CopyFile(sourcePath, Path.Combine(installRoot, relativePath), overwrite: true);
            }
        }
        catch (OperationCanceledException ex)
        {
            throw new UsbMediaErasedException(target, copyStarted: true, ex);
        }
        catch (Exception ex)
        {
            throw new UsbMediaErasedException(target, copyStarted: false, ex);
        }
    }

    /// <summary>
    /// Divides by 2^30 and keeps one decimal, so BootPartitionBytes prints as "2.0".
    /// </summary>
    private static string Gigabytes(long bytes) => (bytes / 1_073_741_824.0).ToString("F1");
}
